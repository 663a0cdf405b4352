/*
 * One level tile in the selection grid. Show loads the level's saved state and draws it either
 * unlocked, with its time and gold goal, or locked. Clicking stores the level in GameManger's
 * static field and then loads scene free.
 */
using UnityEngine;

public class LevelUI : MonoBehaviour {
	public UILabel levelLabel;
	public UILabel timeLabel;
	public UILabel goldLabel;
	public UISprite background;
	public GameObject date;
	
	[HideInInspector]
	public GameLevel thisLevel;
	
	public void Show(){
		thisLevel.Load();
		// The +1 turns the zero-based levelID into the number shown.
		levelLabel.text = "Level_"+(thisLevel.levelID+1);
		if(thisLevel.isPass){
			date.SetActive(true);
			background.spriteName = "guangkakuan";
			levelLabel.transform.localPosition = new Vector3(0, 25.7f, 0);
			timeLabel.text = thisLevel.gameTime.ToString();
			goldLabel.text = thisLevel.needGold.ToString();
		}else{ //未通关
			date.SetActive(false);
			background.spriteName = "guangkakuan_Lock";
			levelLabel.transform.localPosition = Vector3.zero;
		}
	}
	
	void OnClick(){
		GameManger.level = thisLevel;
		Application.LoadLevel("free");
	}
}
