/*
 * At start, computes GUI scale factors from a 1024 by 768 reference, activates came_1 with its
 * children and deactivates came_2.
 */
using UnityEngine;

public class JFlipBack : MonoBehaviour {
		
	
	public GameObject[] one;
	private float m_fScreenWidth = 1024.0f;
	private float m_fScreenHeight = 768.0f;
	private float m_fScaleWidth;
	private float m_fScaleHeight;
	
	public GUISkin skin;
	
	public Texture rst;
	
	public Texture cam;
	
	public GameObject came_1;
	public GameObject came_2;
	// Use this for initialization
	void Start () {
	
		m_fScaleWidth = Screen.width / m_fScreenWidth;
		m_fScaleHeight = Screen.height / m_fScreenHeight;

		came_2.SetActiveRecursively(false);
		came_1.SetActiveRecursively(true);
	}
}
