/*
 * On Android, pressing Escape hands the back press to the cross-promotion plugin on the UI thread.
 * If the plugin does not consume it, the plugin's exit promotion is shown.
 */
using UnityEngine;

public class StartScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android ){
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
            AndroidJavaClass cp = new AndroidJavaClass("com.veldalio.crosspromotion.ZYCrossPromotion");
            activity.Call("runOnUiThread", new AndroidJavaRunnable(()=>{
                // A true result means the plugin dealt with the back press itself.
                if (cp.CallStatic<bool>("onBackPressed"))
                {
                    return;
                }
                cp.CallStatic("showExitCP");
                return;
            }));
		}
	}
}
