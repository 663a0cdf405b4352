using UnityEngine;

public class GameUI : MonoBehaviour {
	public static GameUI inter;
	public UILabel timeLabel;
	public UILabel goldLabel;
	public UIEventListener pauseButton;
	
	// Use this for initialization
	void Start () {
		inter = this;
		pauseButton.onClick += pauseButton_OnClick;
	}
	
	// Update is called once per frame
	void Update () {
		// The countdown shows until play starts, then the seconds left.
		if(GameManger.inter.gameState == GameManger.GameState.Coundows)
			timeLabel.text = GameManger.inter.coundowTime.ToString();
		else
			timeLabel.text = GameManger.getGameTime.ToString();
		goldLabel.text = GameManger.inter.curGold + "/" + GameManger.level.needGold;
	}
	
	void pauseButton_OnClick(GameObject go){
		PaushUI.Show();
	}
	
	public static void Hide(){
		inter.gameObject.SetActive(false);
	}
}
