using UnityEngine;

public class coin_audioplay : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Plays this object's AudioSource whenever a collider tagged gold enters the trigger.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "gold"){
			audio.Play();
		}
	}
}
