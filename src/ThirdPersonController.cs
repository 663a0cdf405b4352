using UnityEngine;

public class ThirdPersonController : MonoBehaviour {
	public float speed = 6f;
	private float vertical;
	private float horizontal;
	
	/// <summary>
	/// JoystickTouch sends { vertical, horizontal } on each drag and on release.
	/// </summary>
	void ChangeVH(object[] vh){
		vertical = (float)vh[0];
		horizontal = (float)vh[1];
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<CharacterController>().SimpleMove(new Vector3(horizontal, 0, vertical)*speed);
	}
}
