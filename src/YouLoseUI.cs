/*
 * Lose panel reached through a static instance. It is hidden in Start and shown by GameManger at
 * game over. Its buttons load scene one or reload the current scene; GameManger.level is static,
 * so a reload replays the same level.
 */
using UnityEngine;

public class YouLoseUI : MonoBehaviour {
	public static YouLoseUI inter;
	public UIEventListener menuButton;
	public UIEventListener restartButton;
	
	// Use this for initialization
	void Start () {
		inter = this;
		Hide();
		menuButton.onClick += menuButton_OnClick;
		restartButton.onClick += restartButton_OnClick;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void menuButton_OnClick(GameObject go){
		Application.LoadLevel("one");
	}
	
	void restartButton_OnClick(GameObject go){
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	public static void Show(){
		inter.gameObject.SetActive(true);
	}
	
	public static void Hide(){
		inter.gameObject.SetActive(false);
	}
}
