using UnityEngine;

public class JDisplayDrive : MonoBehaviour {
	public JCar car;
	public float factor=51f;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	private float reading;
	
	// Update is called once per frame
	void Update () {
		int mode = 0;
		switch(car.wheelDrive) {
			case JWheelType.Front: mode = 0;break;
			case JWheelType.Back: mode = 2;break;
			case JWheelType.All: mode = 1; break;
		}
		
		// The needle eases 20% toward its target each frame. Front maps to 0, All to 1 and Back to
		// 2, each times factor degrees.
		reading = 0.8f*reading + 0.2f*mode*factor;
		
		transform.localRotation=Quaternion.Euler(reading, 0, 0);	
	}
}
