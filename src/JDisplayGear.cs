using UnityEngine;

public class JDisplayGear : MonoBehaviour {
	
	public JCar car;
	public float factor=-36f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	private float reading;
	
	// Update is called once per frame
	void Update () {
	
		
		// Same 20% easing toward gear times factor; gear 2 settles at -72 degrees.
		reading = 0.8f*reading + 0.2f*car.CurrentGear*factor;
		
		transform.localRotation=Quaternion.Euler(reading, 0,0);	
	}
}
