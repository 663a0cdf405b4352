using UnityEngine;

public class tirgger : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		
		// Relies on objects named benchi and Prefab_all_0813, the latter carrying jump_guanqia,
		// whose b counts collected coins.
		if(other.gameObject.tag == "gold"){
			GameObject go = GameObject.Find("benchi");
			go.audio.Play();
			Destroy(other.gameObject);
			GameObject fgo = GameObject.Find("Prefab_all_0813");
			jump_guanqia jgq = fgo.GetComponent<jump_guanqia>();
			jgq.b++;
			GameManger.AddGold();
		}
	}
}
