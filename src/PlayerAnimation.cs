using UnityEngine;
using System.Collections;

public class PlayerAnimation : MonoBehaviour {
	public Animation player;
	public Rigidbody playerRig;
	
	private Hashtable animGroup = new Hashtable();
	
	// Use this for initialization
	void Start () {
		// Keys are upper-case animal model names. Index 0 is the walk clip and index 1 is the idle
		// clip.
		animGroup.Add("GOAT", new string[]{"walk", "idleBreathe"});
		animGroup.Add("BEAR", new string[]{"walk", "idle2Legs"});
		animGroup.Add("STANDARD_WOLF", new string[]{"walk", "idleNormal"});
		animGroup.Add("LION", new string[]{"walk", "idle"});
		animGroup.Add("STAG", new string[]{"walk", "idle1"});
		animGroup.Add("CROCODILE", new string[]{"walk", "idleStand"});
		animGroup.Add("RHINOCEROS", new string[]{"walk", "idleBreathe"});
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 vel = playerRig.velocity;
		// The model name in upper case is the lookup key, so a name with no entry leaves s null.
		string[] s = animGroup[player.name.ToUpper()] as string[];
		if(vel.magnitude>0.4f){
			player.CrossFade(s[0]);
			// Walk playback speed scales with velocity, capped at 1.6. At speed 4 it plays at 1.2.
			float f = vel.magnitude*0.3f;
			if(f>1.6f)
				f = 1.6f;
			player[s[0]].speed = f;
		}else{
			player.CrossFade(s[1]);
			player[s[1]].speed = 1f;
		}
	}
}
