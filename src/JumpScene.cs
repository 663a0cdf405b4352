/*
 * Starts loading SceneName asynchronously at start; while the load runs, draws a progress bar
 * under an overlay texture, laid out for 1024 by 768 and scaled to the screen.
 */
using UnityEngine;
using System.Collections;

public class JumpScene : MonoBehaviour {
	
	public Texture loading_bar;
	public Texture loading_top;
	AsyncOperation asyncOperation;
	
	public string SceneName;
	
	private float m_fScreenWidth = 1024.0f;
	private float m_fScreenHeight = 768.0f;
	private float m_fScaleWidth;
	private float m_fScaleHeight;

	// Use this for initialization
	void Start () {
		StartCoroutine("loadScene", SceneName);
		
		m_fScaleWidth = Screen.width / m_fScreenWidth;
		m_fScaleHeight = Screen.height / m_fScreenHeight;
	}
	
	void OnGUI(){
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
			new Vector3(m_fScaleWidth, m_fScaleHeight, 1));
		
		if (asyncOperation != null && !asyncOperation.isDone) {
			// Bar width is 786 times twice the progress, so a progress of 0.45 gives about 707
			// units.
			GUI.DrawTexture(new Rect(120,341,786*asyncOperation.progress*2,38),loading_bar);
		
			GUI.DrawTexture(new Rect(0,0,m_fScreenWidth,m_fScreenHeight),loading_top);
		}
	}
	
	IEnumerator loadScene(string sceneName) {
		yield return asyncOperation = Application.LoadLevelAsync(sceneName);
		print("load Complete!");
	}
}
