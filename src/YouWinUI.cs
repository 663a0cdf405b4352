/*
 * Win panel reached through a static instance. It is hidden in Start and shown by GameManger at
 * game over. Menu loads scene one, restart reloads the current scene, and next moves the static
 * level on before reloading.
 */
using UnityEngine;

public class YouWinUI : MonoBehaviour {
	public static YouWinUI inter;
	public UIEventListener menuButton;
	public UIEventListener restartButton;
	public UIEventListener nextButton;
	
	// Use this for initialization
	void Start () {
		inter = this;
		Hide();
		menuButton.onClick += menuButton_OnClick;
		restartButton.onClick += restartButton_OnClick;
		nextButton.onClick += nextButton_OnClick;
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
	
	void nextButton_OnClick(GameObject go){
		// The level advances before the reload so the new scene's GameManger starts with it; on
		// the last level it stays the same.
		GameManger.LoadNextLevel();
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	public static void Show(){
		inter.gameObject.SetActive(true);
	}
	
	public static void Hide(){
		inter.gameObject.SetActive(false);
	}
}
