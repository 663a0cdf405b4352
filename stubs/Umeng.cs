// Stand-in for the Umeng analytics plug-in: keeps the app key and channel and logs each event while
// logging is on. Nothing is sent.
using UnityEngine;

namespace Umeng
{
	public static class Analytics
	{
		static bool logEnabled;
		public static string AppKey { get; private set; }
		public static string ChannelId { get; private set; }

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			AppKey = appKey;
			ChannelId = channelId;
			Log("start " + appKey + " " + channelId);
		}
		public static void SetLogEnabled(bool value) { logEnabled = value; }
		public static void onResume(string appKey, string channelId) { Log("onResume " + appKey + " " + channelId); }
		public static void onPause() { Log("onPause"); }
		public static void onKillProcess() { Log("onKillProcess"); }
		internal static void Log(string e) { if (logEnabled) Debug.Log("Umeng " + e); }
	}

	public static class GA
	{
		public static void StartLevel(string level) { Analytics.Log("StartLevel " + level); }
	}
}
