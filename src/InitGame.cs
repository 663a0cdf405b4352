/*
 * Boot script. On Android it first configures a cross-promotion plugin on the activity's UI
 * thread. Then, on every platform, it initialises ads and analytics, shows an interstitial and
 * loads the scene named one.
 */
using UnityEngine;

public class InitGame : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if(Application.platform == RuntimePlatform.Android){
			   	AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	        	AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
	        	AndroidJavaClass LogEx = new AndroidJavaClass("com.veldalio.crosspromotion.LogEx");
	        	// The plugin calls are queued on the Android UI thread: debug logging is turned
	        	// off, and the context and default banner id are set before init and the two
	        	// requests.
	        	activity.Call("runOnUiThread", new AndroidJavaRunnable(()=>{
	            	LogEx.CallStatic("setDebug", false);
	            	AndroidJavaClass zy = new AndroidJavaClass("com.veldalio.crosspromotion.ZYCrossPromotion");
	            	zy.CallStatic ("setCurrentContext", activity);
					zy.CallStatic ("setDefaultBannerAdId", ADManger.getAdmobBannerId);
	            	zy.CallStatic ("init");
	            	zy.CallStatic ("requestExitCP");
	            	zy.CallStatic ("requestNewPopWindow");
	       		 }));
		}
		ADManger.inter.Init();
		ADManger.ShowInterstitial();
		UMengManger.inter.Init();
		Application.LoadLevel("one");
	}
}
