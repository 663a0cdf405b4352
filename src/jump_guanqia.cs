using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class jump_guanqia : MonoBehaviour {
	
	private List<CheckPoint> checkPoints; 

	public GameObject prefab_gold;
	public GameObject prefab_car;
	private string ID = string.Empty;
	
	private float m_fScreenWidth = 1024.0f;
	private float m_fScreenHeight = 768.0f;
	private float m_fScaleWidth;
	private float m_fScaleHeight;
	
	public int b;
	
	public int birthflag = 1;
	
	private int coinfull;
	
	
	public GUISkin skin;
	
	// Use this for initialization
	void Start () {
		
		// go fills checkPoints. Update spawns the level once checkPoints is non-null and birthflag
		// is 1.
		StartCoroutine("go");
		
		m_fScaleWidth = Screen.width / m_fScreenWidth;
		m_fScaleHeight = Screen.height / m_fScreenHeight;
		
		// On first run the level ID defaults to 01, kept as a two-digit string.
		if (!PlayerPrefs.HasKey ("ID")){ 
			
			PlayerPrefs.SetString ("ID", "01");
		}
		ID = PlayerPrefs.GetString("ID");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (birthflag == 1 && checkPoints!=null) {
			
			
			birthflag = 0;
			
			birth();
		}
	
	}
	
	IEnumerator go(){
		
		// Reads points.xml from the Android APK assets folder through a jar:file URL.
		string path = "jar:file://" + Application.dataPath + "!/assets/" +  "points.xml";  
		WWW www = new WWW(path);
		// Polls isDone without yielding, so the file is fully read before checkPoints is set.
		do {
		                      
		                       
		} while(!www.isDone);
		
		ReadPoint reader = new ReadPoint();
		checkPoints = reader.readPoints(www.text);
		
		yield return null; 
	}
	
	private void birth() {
		
		// Spawns only checkpoints whose id matches ID. An existing object tagged motor is moved,
		// otherwise a car is instantiated.
		foreach (CheckPoint c in checkPoints) {
			
			//为ID相同的关卡生成金币、车
			if(c.id == ID){
				//生成出生点
				Vector3 spawn = new Vector3();
				spawn.x = c.spawn_x;
				spawn.y = c.spawn_y;
				spawn.z = c.spawn_z;
				
				GameObject go = GameObject.FindWithTag("motor");
				if(go){
					go.transform.position = spawn;
				}else{
					Instantiate(prefab_car, spawn, Quaternion.identity);
				}
				
				
				foreach (Gold gold in c.list) {
					
					// coinfull counts the coins spawned for this level, and the level ends when b
					// equals it.
					coinfull ++;
					Vector3 gold_pos = new Vector3();
					gold_pos.x = gold.position_x;
					gold_pos.y = gold.position_y;
					gold_pos.z = gold.position_z;
					
					Instantiate(prefab_gold, gold_pos, Quaternion.AngleAxis(90, Vector3.left));
				}
			}
		}
		
		
	}
	
	

	
	void OnGUI() {
		GUI.skin = skin;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
			new Vector3(m_fScaleWidth, m_fScaleHeight, 1));
		
		GUI.Label(new Rect(750,15,246,75), "level   " + ID,"coin");
		GUI.Label(new Rect(750,110,246,75), "coin   " + b + "/" + coinfull, "coin"); 
		

		
		// coinfull!=0 stops a level with no coins from advancing at b 0. Example: 09 becomes 10
		// and 03 becomes 04.
		if(b == coinfull && coinfull!=0){
			//当收集完成后，执行下列操作
			//读取ID现值，并ID+1
			int nextID = int.Parse(ID) +1;
			if (nextID<10){
				ID ="0"+ nextID;
			}else {
				ID = nextID.ToString();
			}
			PlayerPrefs.SetString("ID", ID);
			
			// birthflag 1 makes Update spawn the next level from the same checkPoints.
			b = 0;
			coinfull = 0;
			birthflag = 1;
		}
	}
	
}
