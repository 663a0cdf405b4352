/*
 * Keeps one analytics session object alive across scene loads. It reports a start in Awake, then
 * alternating pause and resume, and the end of the process on quit.
 */
using UnityEngine;                //<---- C# Unity绑定

public class UmengManager : MonoBehaviour {

  private bool isPause = true;

  public UmengManager()
  {

  }

  private void Awake()
  {
    DontDestroyOnLoad(transform.gameObject); 
    Umeng.Analytics.onResume(Umeng.Analytics.AppKey,Umeng.Analytics.ChannelId);
  }

  
  void OnApplicationPause() {

    // isPause starts true, so successive callbacks report pause, resume, pause, and so on.
    if (isPause)
     {
        Umeng.Analytics.onPause();
     }
     else
     {
       Umeng.Analytics.onResume(Umeng.Analytics.AppKey,Umeng.Analytics.ChannelId);

     }
    isPause = !isPause;

  }
  private void OnApplicationQuit()
  {
    Umeng.Analytics.onKillProcess();
  }

}
