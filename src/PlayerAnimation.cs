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
		// The model name in upper case is the lookup key, so a name with no entry leaves clips
		// null.
		string[] clips = animGroup[player.name.ToUpper()] as string[];
		if(vel.magnitude>0.4f){
			player.CrossFade(clips[0]);
			// Walk playback speed scales with velocity, capped at 1.6. At speed 4 it plays at 1.2.
			float speed = vel.magnitude*0.3f;
			if(speed>1.6f)
				speed = 1.6f;
			player[clips[0]].speed = speed;
		}else{
			player.CrossFade(clips[1]);
			player[clips[1]].speed = 1f;
		}
	}
}
