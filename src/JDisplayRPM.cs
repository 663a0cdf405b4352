using UnityEngine;

public class JDisplayRPM : MonoBehaviour {

	public JCar car;
	public float factor=0.0372f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	private float reading;
	
	// Update is called once per frame
	void Update () {
	
		
		// The target is 0 while the motor is off; 2700 rpm * 0.0372 is about 100 degrees.
		reading = 0.8f*reading + 0.2f*(car.MotorRunning?car.MotorRPM*factor:0f);
		
		transform.localRotation=Quaternion.Euler(0, reading, 0);	
	}
}
