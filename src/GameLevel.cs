using UnityEngine;

/// <summary>
/// One level of the timed coin round. isPass is kept in PlayerPrefs under "level" and levelID.
/// </summary>
[System.Serializable]
public class GameLevel {
	public int levelID;
	public int gameTime;
	public int needGold;
	public bool isPass;
	
	public void Save(){
		PlayerPrefs.SetInt("level"+levelID, isPass?1:0);
	}
	
	/// <summary>
	/// The serialized isPass is the default, so the first level starts open.
	/// </summary>
	public void Load(){
		isPass = PlayerPrefs.GetInt("level"+levelID, isPass?1:0) == 1;
	}
}
