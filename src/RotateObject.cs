using UnityEngine;

public class RotateObject : MonoBehaviour {
	//自转物体
	private Transform myTransform;
	
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// The object spins at 180 degrees per second around the Y axis, independent of frame rate.
		myTransform.Rotate(0, 180*Time.deltaTime, 0);
	}
}
