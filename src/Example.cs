/*
 * Sample startup that starts analytics with an app key and channel, turns on logging and opens a
 * level.
 */
using UnityEngine;

public class Example : MonoBehaviour {
	
	void Start () {
		Umeng.Analytics.StartWithAppKeyAndChannelId ("app key", "App Store");//大小写有区别，App 为大写
        Umeng.Analytics.SetLogEnabled (true);
        Umeng.GA.StartLevel ("your level name");//开启level统计,需要先在git.umeng.com/group/ga配置
		
	}
}
