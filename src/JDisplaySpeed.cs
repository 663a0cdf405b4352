/*
 * Turns the speed needle by CurrentSpeed times factor and rolls the odometer dials at 36 degrees a
 * digit; the last two distance digits ease each dial, passing upward only through a 9.
 */
using UnityEngine;

public class JDisplaySpeed : MonoBehaviour {
	public JCar car;
	public Transform[] dials;
	public float factor = 1.2f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.localRotation=Quaternion.Euler(0, car.CurrentSpeed*factor,0);
		int val = (int)car.TotalDistance;
		if(val<0) val = 100000000+val;
		int r = val % 100;
		val/=100;
		for(int i=0;i<dials.Length;i++) {
			int mod=val%10;
			float rot = (mod+r*0.01f)*36f;
			if(mod<9) r=0;
			val/=10;
			dials[i].localRotation=Quaternion.Euler(-rot, 0,0);
		}
	}
}
