using UnityEngine;

public class JDisplayGearMode : MonoBehaviour {
	public JControlledCar car;
	public float factor=35;
	
	// Use this for initialization
	void Start () {
	
	}
	
	private float reading;
	
	// Update is called once per frame
	void Update () {
	
		
		// Automatic settles at 0 degrees and manual at factor (35), eased 20% per frame.
		reading = 0.8f*reading + 0.2f*(car.automatic?0:1)*factor;
		
		transform.localRotation=Quaternion.Euler(reading, 0, 0);
	}
}
