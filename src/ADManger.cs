using UnityEngine;

public class ADManger : MonoBehaviour {
	private static ADManger _inter;
	private AdMobBanner banner;
	
	/// <summary>
	/// The instance is created on first access and kept across scene loads, like UMengManger.
	/// </summary>
	public static ADManger inter{
		get{
			if(_inter==null){
				GameObject go = new GameObject();
				go.AddComponent<ADManger>();
				DontDestroyOnLoad(go);
				_inter = go.GetComponent<ADManger>();
			}
			return _inter;
		}
	}
	
	/// <summary>
	/// The banner's height once it is there, else 0; UIMatchAD moves panels by it.
	/// </summary>
	public static int ADHight{
		get{
			if(_inter==null || _inter.banner==null)
				return 0;
			return _inter.banner.height;
		}
	}
	
	public static string getAdmobBannerId{
		get{
			if(Application.platform == RuntimePlatform.Android)
				return "YOUR_ANDROID_BANNER_ID";
			return "YOUR_IOS_BANNER_ID";
		}
	}
	
	public void Init(){
		AdMob.Init(getAdmobBannerId);
		banner = AdMob.CreateBanner(GADBannerSize.SMART_BANNER);
	}
	
	public static void ShowInterstitial(){
		AdMob.ShowInterstitial();
	}
}
