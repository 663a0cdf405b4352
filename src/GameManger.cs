/*
 * Runs one round of play. Awake publishes this instance in a static field, and Start picks a level
 * and scatters gold. Update then steps a state machine from Wait, through a countdown and timed
 * play, to game over. Game over compares the gold collected with the level's target, shows the win
 * or lose panel and, on a win, marks the next level passed. The static level and helper methods
 * let the menus and panels pick or advance the level across scene loads.
 */
using UnityEngine;
public class GameManger : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so static callers such as AddGold and GetNextLevel work only once this object
	/// has woken.
	/// </summary>
	public static GameManger inter;
	/// <summary>
	/// Static, so it keeps its value across scene loads; the menus set it before loading, and Start
	/// falls back to level 0 only when it is still null.
	/// </summary>
	public static GameLevel level;
	public LevelContainer levelCon;
	public GameState gameState = GameState.Wait;
	public int curTime;
	public int curGold;
	public int coundowTime = 4;
	private float time;
	private bool isYouWin;
	public Terrain terrain;
	
	public static int getGameTime{
		get{
			// Seconds left, clamped at zero: gameTime 60 and curTime 65 give 0 rather than -5.
			int tim = level.gameTime - inter.curTime;
			if(tim<0)
				tim = 0;
			return tim;
		}
	}
	
	void Awake(){
		GameManger.inter = this;
	}
	// Use this for initialization
	void Start () {
		if(level==null)
			level = levelCon.GetLevel(0);
		LoadGoldInScene();
	}
	//加载金币到场景里
	void LoadGoldInScene()
	{
		GameObject gold = Resources.Load("Gold", typeof(GameObject)) as GameObject;
		// Places 50 pieces at random integer x 20 to 359 and z 30 to 386, one unit above the
		// active terrain's sampled height.
		for(int i=0; i<50; i++)
		{
				Vector3 pos = new Vector3(Random.Range(20, 360), 0, Random.Range(30, 387));
				Vector3 v3 = new Vector3(pos.x, Terrain.activeTerrain.SampleHeight(pos) + 1, pos.z);
				Instantiate(gold, v3, Quaternion.identity);
		}
	}
	// Update is called once per frame
	void Update () {
	switch (gameState)
		{
		case GameState.Wait:
			gameState = GameState.Coundows;//游戏启动
			break;
		case GameState.Coundows:
			Coundows();
			break;
		case GameState.Gaming:
			Gaming();
			break;
		case GameState.GameOver:
			GameOver();
			break;
		case GameState.ShowGameOver:
			ShowGameOver();
			break;
		default:
			break;
		}
	}
	
	void Coundows(){
		// A tick happens on the first call more than a second after the last one, so coundowTime 4
		// reaches 0 after four ticks and play begins.
		if(Time.time-time > 1){
				time = Time.time;
				coundowTime--;
				if(coundowTime<=0){
					gameState = GameState.Gaming;
				}
		}
	}
	
	void Gaming(){
		if(Time.time-time > 1){
				time = Time.time;
				curTime++;
				if(curTime>=level.gameTime){
					gameState = GameState.GameOver;
				}
		}
	}
	
	void GameOver(){
		gameState = GameState.ShowGameOver;
		// Collecting exactly needGold counts as a win.
		if(curGold>=level.needGold){
			isYouWin = true;
		}else{
			isYouWin = false;
		}
		GameUI.Hide();
		if(isYouWin)
		{
			YouWinUI.Show();
			// On the last level GetNextLevel returns the current level, so that level is the one
			// marked passed and saved.
			GameLevel nextLevel = GetNextLevel();
			nextLevel.isPass = true;
			nextLevel.Save();
		}
		else
			YouLoseUI.Show();
		ADManger.ShowInterstitial();
	}
	
	void ShowGameOver(){
	}
	
	public static void AddGold(){
		GameManger.inter.curGold++;
	}
	
	public static void LoadNextLevel(){
		level = GetNextLevel();
	}
	
	public static GameLevel GetNextLevel(){
		if(level.levelID < inter.levelCon.levelCount-1){
			return inter.levelCon.GetLevel(level.levelID+1);
		}
		return level;
	}
	
	public enum GameState{
		Wait,
		Coundows,
		Gaming,
		GameOver,
		ShowGameOver
	}
}
