using UnityEngine;


public class Control : MonoBehaviour {
	private float m_x;
	private float m_moveSpeed=2.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Tilt along the device y axis, scaled by speed and frame time; readings between -0.05 and
		// 0.05 are ignored as a dead zone.
		m_x=Input.acceleration.y*m_moveSpeed*Time.deltaTime;
		if(Input.acceleration.y>0.05){
			transform.Translate(Vector3.left*m_x);
		}
		else
		if(Input.acceleration.y<-0.05){
			transform.Translate(Vector3.left*m_x);
		}
	}
}
