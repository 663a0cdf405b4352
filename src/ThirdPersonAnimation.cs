/*
 * Each frame, picks a clip for the animation on target from this object's character controller
 * speed. Clips are looked up by the upper-cased model name: idle at 0.4 or below, walk above that,
 * run above 3.
 */
using UnityEngine;
using System.Collections;

public class ThirdPersonAnimation : MonoBehaviour {
	public Transform target;
	private Hashtable animGroup = new Hashtable();
	// Use this for initialization
	void Start () {
		animGroup.Add("RHINOCEROS", new string[]{"walk", "idleBreathe", "run"});
		animGroup.Add("WEREWOLF", new string[]{"walk", "idle", "run"});
	}
	
	// Update is called once per frame
	void Update () {
		CharacterController cc = GetComponent<CharacterController>();
		Animation ani = target.GetComponent<Animation>();
		// Only RHINOCEROS and WEREWOLF have entries, so any other name leaves clips null.
		string[] clips = animGroup[ani.name.ToUpper()] as string[];
		if(cc.velocity.magnitude>0.4){
			if(cc.velocity.magnitude>3){
				ani.CrossFade(clips[2]);
			}else{
				ani.CrossFade(clips[0]);
			}
		}else{
			ani.CrossFade(clips[1]);
			ani[clips[1]].speed = 1f;
		}
	}
}
