/*
 * Virtual joystick knob driven by press and drag events. Drag deltas add up into an offset, the
 * knob is drawn clamped to radius touchDir, and the axes are stored statically and sent as
 * ChangeVH to the object named 3rd Person Controller. Release recentres the knob and sends zeros.
 */
using UnityEngine;

public class JoystickTouch : MonoBehaviour {
	public Camera uiCamera;
	public Transform parent;
	public float touchDir = 50f;
	public Transform joystickTran;
	public static float vertical, horizontal;
	
	private Transform myTransform;
	private Vector3 startPos;
	private Vector2 touchPos;
	private GameObject controller;
	
	void Awake()
	{
		controller=GameObject.Find("3rd Person Controller");
	}
	
	void Start () {
		myTransform = transform;
		startPos = transform.localPosition;
	}
	
	void Update()
	{
	}
	
	void OnPress(bool press){
		if(press){
		}else{
			myTransform.localPosition = startPos;
			touchPos = Vector2.zero;
			vertical = 0f;
			horizontal = 0f;
			controller.SendMessage("ChangeVH", new object[] { vertical, horizontal });
		}
	}
	
	void OnDrag(Vector2 delta){
		touchPos += delta;
		myTransform.localPosition = KnobPos();
	}
	
	Vector3 KnobPos(){
		Vector2 pos = touchPos;
		if(touchPos.magnitude >= touchDir){
			pos = touchPos.normalized * touchDir;
		}
		// The axes divide the unclamped offset: a drag of 100 along x with touchDir 50 gives
		// horizontal 2, while the knob stops at 50.
		horizontal = touchPos.x / touchDir;
		vertical = touchPos.y / touchDir;
		controller.SendMessage("ChangeVH", new object[] { vertical, horizontal });
		return new Vector3(pos.x, pos.y, 0);
	}
	
}
