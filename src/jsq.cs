using UnityEngine;

public class jsq : MonoBehaviour {
	
	public int b;
	public GUISkin skin;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		
		GUI.skin = skin;
		GUI.Label(new Rect(800,10,1000,30), "coin   " + b,"coin"); 
		// Checked on every OnGUI call; exactly 2 coins loads scene c.
		if (b == 2) {
			
			Application.LoadLevel("c");
		}
		
		
	}
}
