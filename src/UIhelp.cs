using UnityEngine;

public class UIhelp : MonoBehaviour {
	public Texture help;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		// Drawn in raw screen pixels with no scale matrix, so it stretches over the whole screen.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), help);
	}
}
