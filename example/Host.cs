// The start: the engine's part of the game. It builds the scenes and runs the frames, taking a
// person's taps as typed commands, one a line, until the input ends.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reads commands from standard input one line at a time and turns each into a message, broadcast
/// or input value for the engine. Most commands then step one frame so that the change takes
/// effect. Main registers the scenes first, choosing the Android set when the first argument is
/// "android". It loops until input ends and broadcasts OnApplicationQuit at the end. Find resolves
/// a typed name to an object, and Show prints what is currently visible and playing.
/// </summary>
public static class Host
{
	const string Help = "commands: run N | click, press, release NAME | drag NAME DX DY | tap X Y | key NAME | tilt X Y Z | hit A B | pause | resume | load SCENE | show";

	public static void Main(string[] args)
	{
		Scenes.Register(args.Length > 0 && args[0] == "android");
		Console.WriteLine(Help);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A failing command, such as an unknown name thrown by Find or a number that will not
			// parse, is printed and the loop goes on.
			try { Do(line); }
			catch (Exception e) { Console.WriteLine(e); }
		}
		Engine.Broadcast("OnApplicationQuit");
	}

	/// <summary>Carries out one command; each but run and show is followed by a frame.</summary>
	public static void Do(string line)
	{
		string[] w = line.Trim().Split(' ');
		// rest is everything after the first word, so a name with spaces stays whole: "click Start
		// Game" gives "Start Game".
		string rest = line.Trim().Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "run":
				// With no count this steps one frame; "run 5" steps five, and a count of zero or
				// less steps none.
				for (int i = rest == "" ? 1 : int.Parse(rest); i > 0; i--) Engine.Frame();
				return;
			case "show": Show(); return;
			case "click": Find(rest).SendMessage("OnClick"); break;
			case "press": Find(rest).SendMessage("OnPress", true); break;
			case "release": Find(rest).SendMessage("OnPress", false); break;
			case "drag":
				// The last two words are DX and DY, and the words between them form the name, so
				// "drag big dial 10 -5" sends (10, -5) to "big dial".
				Find(string.Join(" ", w, 1, w.Length - 3)).SendMessage("OnDrag", new Vector2(F(w[w.Length - 2]), F(w[w.Length - 1])));
				break;
			case "tap": GUI.tap = new Vector2(F(w[1]), F(w[2])); break;
			case "key": Input.keys.Add(rest); break;
			case "tilt": Input.acceleration = new Vector3(F(w[1]), F(w[2]), F(w[3])); break;
			case "hit": Find(w[1]).SendMessage("OnTriggerEnter", Find(w[2]).GetComponent<Collider>()); break;
			case "pause": Engine.Broadcast("OnApplicationPause", true); break;
			case "resume": Engine.Broadcast("OnApplicationPause", false); break;
			case "load": Application.LoadLevel(rest); break;
			default: Console.WriteLine(Help); return;
		}
		Engine.Frame();
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same under any system locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>An active object by its name, else the button or entry whose label shows that text.</summary>
	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go) return go;
		go = Engine.objects.Find(g => g.activeInHierarchy && g.GetComponent<UILabel>() && g.GetComponent<UILabel>().text == name);
		if (!go) throw new ArgumentException("nothing shown is called " + name);
		// A label whose object has no UIEventListener is taken to sit under its button, so the
		// parent gets the message.
		return go.GetComponent<UIEventListener>() ? go : go.transform.parent.gameObject;
	}

	/// <summary>What a person would see and hear now.</summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + (Time.timeScale == 0 ? " (paused)" : ""));
		foreach (GameObject g in Engine.objects.ToArray())
		{
			if (!g.activeInHierarchy) continue;
			UILabel label = g.GetComponent<UILabel>();
			UISprite sprite = g.GetComponent<UISprite>();
			AudioSource audio = g.GetComponent<AudioSource>();
			Animation anim = g.GetComponent<Animation>();
			if (label) Console.WriteLine("label " + label.text);
			if (sprite) Console.WriteLine("sprite " + sprite.spriteName);
			if (audio && audio.isPlaying) Console.WriteLine("sound " + (audio.clip ? audio.clip.name : g.name));
			if (g.renderer && g.renderer.enabled) Console.WriteLine("lit " + g.name);
			if (anim && anim.clip != null) Console.WriteLine(g.name + " plays " + anim.clip);
			if (g.GetComponent<CharacterController>()) Console.WriteLine(g.name + " at " + g.transform.position);
			// Needle and dial objects are picked out by name alone, and their local rotation is
			// printed as Euler angles.
			if (g.name.Contains("needle") || g.name.Contains("dial")) Console.WriteLine(g.name + " " + g.transform.localRotation.eulerAngles);
		}
		foreach (string d in GUI.drawn) Console.WriteLine(d);
	}
}
