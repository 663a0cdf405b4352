using UnityEngine;
using System.Collections.Generic;

public class Readxml : MonoBehaviour {
	private string ID = string.Empty;
	
	public Readxml(){
	}
	/// <summary>
	/// Defaults ID to 01 so Start can match a checkpoint.
	/// </summary>
	void Awake(){
		if (!PlayerPrefs.HasKey ("ID")){ 
			
			PlayerPrefs.SetString ("ID", "01");
		}
		ID = PlayerPrefs.GetString("ID");
		
		print(ID);
		
	}
	void Start() {
			
			//参数即为要读取的xml文件的路径，为绝对路径  
		string path = Application.dataPath + "/StreamingAssets/" +  "points.xml";  
		ReadPoint reader = new ReadPoint();
		// Reads points.xml from StreamingAssets with System.IO. ReadAllText throws if the file is
		// absent. On Android StreamingAssets sit inside the APK, so WWW reads it there, as
		// jump_guanqia does.
		string text;
		if(Application.platform == RuntimePlatform.Android){
			WWW www = new WWW("jar:file://" + Application.dataPath + "!/assets/" +  "points.xml");
			while(!www.isDone){}
			text = www.text;
		}else
			text = System.IO.File.ReadAllText(path);
		List<CheckPoint> checkPoints = reader.readPoints(text);
			
		foreach (CheckPoint c in checkPoints) {
				
			// Only the checkpoint whose id equals the stored ID is processed.
			if(c.id == ID){
				//生成出生点
				Vector3 spawn = new Vector3();
				spawn.x = c.spawn_x;
				spawn.y = c.spawn_y;
				spawn.z = c.spawn_z;
					
				foreach (Gold gold in c.list) {
					Vector3 gold_pos = new Vector3();
					gold_pos.x = gold.position_x;
					gold_pos.y = gold.position_y;
					gold_pos.z = gold.position_z;
						
				}
			}
		}
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
