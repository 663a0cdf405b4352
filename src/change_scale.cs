/*
 * Sets the GUI matrix on every OnGUI call so layouts made for 1024 by 768 stretch to the actual
 * screen size.
 */
using UnityEngine;

public class change_scale : MonoBehaviour {
	private float m_fScreenWidth = 1024.0f;
	private float m_fScreenHeight = 768.0f;
	private float m_fScaleWidth;
	private float m_fScaleHeight;
	void Awake () {
		m_fScaleWidth = Screen.width / m_fScreenWidth;
		m_fScaleHeight = Screen.height / m_fScreenHeight;
	}
	
	void OnGUI(){
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
			new Vector3(m_fScaleWidth, m_fScaleHeight, 1));
	}
}
