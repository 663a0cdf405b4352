/*
 * Level selection panel. Start builds one tile per level in the grid, lays them out and hides
 * itself until StartUI's new-game button calls Show.
 */
using UnityEngine;

public class SelectLevelUI : MonoBehaviour {
	public static SelectLevelUI inter;
	public GameObject levelUI;
	public UIGrid grid;
	public LevelContainer levelCon;
	public UIEventListener closeButton;
	
	// Use this for initialization
	void Start () {
		inter = this;
		for(int i=0; i<levelCon.levelCount; i++){
			GameObject go = NGUITools.AddChild(grid.gameObject, levelUI);
			// thisLevel has to be set before Show, which reads it.
			go.GetComponent<LevelUI>().thisLevel = levelCon.GetLevel(i);
			go.GetComponent<LevelUI>().Show();
		}
		grid.Reposition();
		gameObject.SetActive(false);
		closeButton.onClick += closeButton_OnClick;
	}
	
	public static void Show(){
		inter.gameObject.SetActive(true);
	}
	
	void closeButton_OnClick(GameObject go){
		gameObject.SetActive(false);
	}
}
