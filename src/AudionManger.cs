using UnityEngine;

public class AudionManger : MonoBehaviour {
	private static AudionManger _inter;
	private AudioSource source;
	
	/// <summary>
	/// Created on first use with one AudioSource, and kept across scene loads like UMengManger.
	/// </summary>
	public static AudionManger inter{
		get{
			if(_inter==null){
				GameObject go = new GameObject("AudionManger");
				_inter = go.AddComponent<AudionManger>();
				_inter.source = go.AddComponent<AudioSource>();
				DontDestroyOnLoad(go);
			}
			return _inter;
		}
	}
	
	/// <summary>
	/// Plays the clip of that name from Resources. Unless restart is set, the clip goes on when it
	/// is already playing.
	/// </summary>
	public void Play(string name, bool loop, bool restart){
		AudioClip clip = Resources.Load(name, typeof(AudioClip)) as AudioClip;
		if(!restart && source.isPlaying && source.clip == clip)
			return;
		source.clip = clip;
		source.loop = loop;
		source.Play();
	}
}
