/*
 * Draws a paged level-selection grid with immediate-mode GUI on a fixed 1024x768 canvas that is
 * scaled to the real screen. Awake computes the scale factors and OnGUI applies them before
 * drawing. The field a selects the page. The right arrow moves to the next page and the left arrow
 * moves back, except on page 0, where the left arrow loads the scene named one.
 */
using UnityEngine;

public class guanka : MonoBehaviour
{
	/// <summary>
	/// Current page. OnGUI draws only the block that matches this value, so any value outside 0 to
	/// 3 draws nothing.
	/// </summary>
	public int a=0;
	public Texture one;
	public Texture jty;
	public Texture jtz;

	/// <summary>
	/// Provides the custom styles guan, jty and jtz that the button calls name.
	/// </summary>
	public GUISkin skin;
	//定义一个坐标系基于的Scale数。
	private float m_fScaleWidth;
	private float m_fScaleHeight; 

	/// <summary>
	/// Design resolution. Every Rect below is given in these units.
	/// </summary>
	private float m_fScreenWidth = 1024; 
	private float m_fScreenHeight = 768; 


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
  
  void Awake()//资源的初始化函数之类的
  {
    // Screen.width is an int, but dividing by the float field keeps the fraction. For example, a
    // 2048x1536 screen gives 2 and 2, so a 150-unit button draws 300 pixels wide.
    m_fScaleWidth = Screen.width / m_fScreenWidth;
    m_fScaleHeight = Screen.height / m_fScreenHeight;
  }
  
  
	void OnGUI()
	{		
		GUI.skin = skin;
        // The scale is non-uniform. On a 1920x1080 screen the factors are 1.875 and 1.40625, so
        // the buttons stretch wider than they are tall.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,new Vector3(m_fScaleWidth, m_fScaleHeight, 1));
		// Page 0 shows levels 01 to 15 in three rows of five. The columns sit at x = 100 + 170k
		// and the rows at y = 100, 300 and 500.
		if (a==0) {
						// The group starts at the origin and covers the whole canvas, so the child
						// Rects stay in canvas coordinates.
						GUI.BeginGroup (new Rect (0, 0, m_fScreenWidth, m_fScreenHeight));
						GUI.Button (new Rect (100, 100, 150, 150), "01", "guan");

						GUI.Button (new Rect (270, 100, 150, 150), "02", "guan");
						GUI.Button (new Rect (440, 100, 150, 150), "03", "guan");
						GUI.Button (new Rect (610, 100, 150, 150), "04", "guan");
						GUI.Button (new Rect (780, 100, 150, 150), "05", "guan");
						GUI.Button (new Rect (100, 300, 150, 150), "06", "guan");
						GUI.Button (new Rect (270, 300, 150, 150), "07", "guan");
						GUI.Button (new Rect (440, 300, 150, 150), "08", "guan");
						GUI.Button (new Rect (610, 300, 150, 150), "09", "guan");
						GUI.Button (new Rect (780, 300, 150, 150), "10", "guan");
						GUI.Button (new Rect (100, 500, 150, 150), "11", "guan");
						GUI.Button (new Rect (270, 500, 150, 150), "12", "guan");
						GUI.Button (new Rect (440, 500, 150, 150), "13", "guan");
						GUI.Button (new Rect (610, 500, 150, 150), "14", "guan");
						GUI.Button (new Rect (780, 500, 150, 150), "15", "guan");
						// The page checks are separate ifs, not else-ifs. Setting a to 1 here lets
						// the a==1 block draw later in this same OnGUI call, but moving back to a
						// lower page waits for the next GUI event.
						if (GUI.Button (new Rect (900, 680, 50, 50), "", "jty")) {
								a = 1;
						}					
						if (GUI.Button (new Rect (80, 680, 50, 50), "", "jtz")) {
				// On the first page, going back leaves this screen by loading a scene instead of
				// changing a.
				Application.LoadLevel ("one");
		}
						GUI.EndGroup ();
				}

		if (a==1) {
			GUI.BeginGroup (new Rect (0, 0, m_fScreenWidth, m_fScreenHeight));
			GUI.Button (new Rect (100, 100, 150, 150), "16", "guan");
			GUI.Button (new Rect (270, 100, 150, 150), "17", "guan");
			GUI.Button (new Rect (440, 100, 150, 150), "18", "guan");
			GUI.Button (new Rect (610, 100, 150, 150), "19", "guan");
			GUI.Button (new Rect (780, 100, 150, 150), "20", "guan");
			GUI.Button (new Rect (100, 300, 150, 150), "21", "guan");
			GUI.Button (new Rect (270, 300, 150, 150), "22", "guan");
			GUI.Button (new Rect (440, 300, 150, 150), "23", "guan");
			GUI.Button (new Rect (610, 300, 150, 150), "24", "guan");
			GUI.Button (new Rect (780, 300, 150, 150), "25", "guan");
			GUI.Button (new Rect (100, 500, 150, 150), "26", "guan");
			GUI.Button (new Rect (270, 500, 150, 150), "27", "guan");
			GUI.Button (new Rect (440, 500, 150, 150), "28", "guan");
			GUI.Button (new Rect (610, 500, 150, 150), "29", "guan");
			GUI.Button (new Rect (780, 500, 150, 150), "30", "guan");
			if (GUI.Button (new Rect (900, 680, 50, 50), "", "jty")) {
				a = 2;
			}					
			// The a==0 block has already been skipped in this call, so page 0 appears on the next
			// GUI event.
			if (GUI.Button (new Rect (80, 680, 50, 50), "", "jtz")) {
				a=0;
			}
			GUI.EndGroup ();
		}
		
		if (a==2) {
			GUI.BeginGroup (new Rect (0, 0, m_fScreenWidth, m_fScreenHeight));
			GUI.Button (new Rect (100, 100, 150, 150), "31", "guan");
			GUI.Button (new Rect (270, 100, 150, 150), "32", "guan");
			GUI.Button (new Rect (440, 100, 150, 150), "33", "guan");
			GUI.Button (new Rect (610, 100, 150, 150), "34", "guan");
			GUI.Button (new Rect (780, 100, 150, 150), "35", "guan");
			GUI.Button (new Rect (100, 300, 150, 150), "36", "guan");
			GUI.Button (new Rect (270, 300, 150, 150), "37", "guan");
			GUI.Button (new Rect (440, 300, 150, 150), "38", "guan");
			GUI.Button (new Rect (610, 300, 150, 150), "39", "guan");
			GUI.Button (new Rect (780, 300, 150, 150), "40", "guan");
			GUI.Button (new Rect (100, 500, 150, 150), "41", "guan");
			GUI.Button (new Rect (270, 500, 150, 150), "42", "guan");
			GUI.Button (new Rect (440, 500, 150, 150), "43", "guan");
			GUI.Button (new Rect (610, 500, 150, 150), "44", "guan");
			GUI.Button (new Rect (780, 500, 150, 150), "45", "guan");
			if (GUI.Button (new Rect (900, 680, 50, 50), "", "jty")) {
				a = 3;
			}					
			if (GUI.Button (new Rect (80, 680, 50, 50), "", "jtz")) {
				a=1;
			}

			GUI.EndGroup ();}


		// The last page shows levels 46 to 50 in a single row and has only a back arrow, so these
		// buttons never raise a above 3.
		if (a==3) {
			GUI.BeginGroup (new Rect (0, 0, m_fScreenWidth, m_fScreenHeight));
			GUI.Button (new Rect (100, 100, 150, 150), "46", "guan");
			GUI.Button (new Rect (270, 100, 150, 150), "47", "guan");
			GUI.Button (new Rect (440, 100, 150, 150), "48", "guan");
			GUI.Button (new Rect (610, 100, 150, 150), "49", "guan");
			GUI.Button (new Rect (780, 100, 150, 150), "50", "guan");

			if (GUI.Button (new Rect (80, 680, 50, 50), "", "jtz")) {
				a=2;
			}
			
			GUI.EndGroup ();}
	}
}
