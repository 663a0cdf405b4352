/*
 * Start screen script. It wires the new-game button to open level selection and starts looping
 * background music. On Android it sends back presses to the cross-promotion plugin, showing the
 * exit promotion when the plugin does not handle them.
 */
using UnityEngine;

public class StartUI : MonoBehaviour {
	public UIEventListener newGameButton;
	
	// Use this for initialization
	void Start () {
		newGameButton.onClick += newGameButton_OnClick;
		AudionManger.inter.Play("11. Tavern Lively (LOOP)", true, false);
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so each press queues one
		// UI-thread call.
		if(Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android ){
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
            AndroidJavaClass cp = new AndroidJavaClass("com.veldalio.crosspromotion.ZYCrossPromotion");
            activity.Call("runOnUiThread", new AndroidJavaRunnable(()=>{
                if (cp.CallStatic<bool>("onBackPressed"))
                {
                    return;
                }
                cp.CallStatic("showExitCP");
                return;
            }));
		}
	}
	
	void newGameButton_OnClick(GameObject go){
		SelectLevelUI.Show();
	}
}
