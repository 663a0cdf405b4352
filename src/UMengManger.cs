/*
 * Lazily created analytics starter. The first read of inter builds a GameObject with this
 * component that survives scene loads. Init starts analytics with the platform's app key and
 * channel, enables logging and opens a level named Start.
 */
using UnityEngine;

public class UMengManger : MonoBehaviour {
	private string androidID = "YOUR_ANDROID_APP_KEY";
	private string iosID = "YOUR_IOS_APP_KEY";
	private static UMengManger _inter;
	
	public static UMengManger inter{
		get{
			if(_inter==null){
				GameObject go = new GameObject();
				go.AddComponent<UMengManger>();
				DontDestroyOnLoad(go);
				_inter = go.GetComponent<UMengManger>();
			}
			return _inter;
		}
	}
	
	public void Init(){
		string appId = iosID;
		string channel = "App Store";
		// Every platform other than Android keeps the iOS key and its channel.
		if(Application.platform == RuntimePlatform.Android){
			appId = androidID;
			channel = "Google Play";
		}
		Umeng.Analytics.StartWithAppKeyAndChannelId(appId, channel);
        Umeng.Analytics.SetLogEnabled (true);
        Umeng.GA.StartLevel ("Start");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
