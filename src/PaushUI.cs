/*
 * Pause panel reached through a static instance. Show freezes game time and reveals the panel,
 * while Hide restores time scale 1 and hides it. Every button hides the panel, so time runs again
 * in whatever scene it loads.
 */
using UnityEngine;

public class PaushUI : MonoBehaviour {
	public static PaushUI inter;
	public UIEventListener menuButton;
	public UIEventListener restartButton;
	public UIEventListener conButton;
	
	// Use this for initialization
	void Start () {
		// inter is set only here, so the static Show and Hide need Start to have run.
		inter = this;
		Hide();
		menuButton.onClick += menuButton_OnClick;
		restartButton.onClick += restartButton_OnClick;
		conButton.onClick += conButton_OnClick;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void menuButton_OnClick(GameObject go){
		Application.LoadLevel("one");
		Hide();
	}
	
	void restartButton_OnClick(GameObject go){
		Application.LoadLevel(Application.loadedLevelName);
		Hide();
	}
	
	void conButton_OnClick(GameObject go){
		Hide();
	}
	
	public static void Show(){
		// Time scale 0 freezes Time.time, so GameManger's one-second ticks stop while paused.
		Time.timeScale = 0;
		inter.gameObject.SetActive(true);
	}
	
	public static void Hide(){
		Time.timeScale = 1;
		inter.gameObject.SetActive(false);
	}
}
