// Stand-in for the AdMob ad service behind ADManger: a banner of a GADBannerSize with its height and
// an interstitial. Calls are logged; nothing is drawn and no ad server is asked.
using UnityEngine;

public static class AdMob
{
	public static void Init(string bannerId) { Debug.Log("AdMob init " + bannerId); }
	public static AdMobBanner CreateBanner(GADBannerSize size)
	{
		Debug.Log("AdMob banner " + size);
		return new AdMobBanner { size = size };
	}
	public static void ShowInterstitial() { Debug.Log("AdMob interstitial shown"); }
}

public class AdMobBanner
{
	public GADBannerSize size;

	/// <summary>Height in pixels; a smart banner's follows the screen height.</summary>
	public int height
	{
		get
		{
			switch (size)
			{
				case GADBannerSize.BANNER: return 50;
				case GADBannerSize.SMART_BANNER: return Screen.height <= 400 ? 32 : Screen.height <= 720 ? 50 : 90;
				case GADBannerSize.FULL_BANNER: return 60;
				case GADBannerSize.LEADERBOARD: return 90;
				default: return 250;
			}
		}
	}
}
