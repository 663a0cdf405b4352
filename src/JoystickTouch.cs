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
	private GameObject fp;
	
	void Awake()
	{
		fp=GameObject.Find("3rd Person Controller");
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
			// On release the knob goes back to its start position and zero input is sent to the
			// controller.
			fp.SendMessage("ChangeVH", new object[] { vertical, horizontal });
		}
	}
	
	void OnDrag(Vector2 delta){
		touchPos += delta;
		myTransform.localPosition = RestartPos();
	}
	
	Vector3 RestartPos(){
		Vector2 temp = touchPos - Vector2.zero;
		Vector2 touchPos_temp = touchPos;
		// Only the knob's visual position is clamped to the touchDir radius.
		if(temp.magnitude >= touchDir){
			Vector2 dir = temp.normalized * touchDir;
			touchPos_temp = dir;
		}
		// The axes come from the unclamped drag, so they can go past 1. A drag of 100 with
		// touchDir 50 gives 2.
		horizontal = touchPos.x / touchDir;
		vertical = touchPos.y / touchDir;
		fp.SendMessage("ChangeVH", new object[] { vertical, horizontal });
		return new Vector3(touchPos_temp.x, touchPos_temp.y, 0);
	}
	
}
