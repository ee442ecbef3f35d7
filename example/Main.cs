// The start: builds in code the scene that the editor would load, then runs one engine frame for each line of input.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static SpriteButtonLeftPos2 Button;

	/// <summary>
	/// Build creates each object in turn, and the stub engine runs Awake inside AddComponent, so
	/// the clip, camera size, ValueToMovel and IamTester values set here only follow Awake; Start
	/// sees them on the first Frame.
	/// </summary>
	public static void Build (bool tester) {
		new GameObject ("Player").AddComponent<Gun> ();
		var sound = new GameObject ("Sound");
		sound.AddComponent<AudioSource> ();
		var gunSound = sound.AddComponent<AudioScriptForGun> ();
		gunSound.PreBulletSound = new AudioClip { name = "PreBulletSound" };
		gunSound.PostBulletSound = new AudioClip { name = "PostBulletSound" };
		new GameObject ("Main Camera").AddComponent<Camera> ().orthographicSize = 5;
		Button = new GameObject ("Button").AddComponent<SpriteButtonLeftPos2> ();
		Button.ValueToMovel = 1;
		var push = new GameObject ("Push");
		push.AddComponent<PushNotificator> ();
		push.AddComponent<GameConfigs2015> ().IamTester = tester;
		push.AddComponent<gameConfigs> ();
	}

	public static void Step (string line) {
		// RemoveEmptyEntries makes an empty line an empty array, so FirstOrDefault gives null, no
		// command matches, and only the frame runs.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.FirstOrDefault () == "pref")
			PlayerPrefs.SetInt (words[1], int.Parse (words[2]));
		// "push coins=50 train=3" passes the whole line as message, {coins:"50", train:"3"} as
		// string data split at the first '=', and isActive true only if a word is exactly
		// "active"; a repeated key throws.
		if (words.FirstOrDefault () == "push")
			OneSignal.Push (line, words.Where (w => w.Contains ('=')).Select (w => w.Split ('=', 2)).ToDictionary (p => p[0], p => (object)p[1]), words.Contains ("active"));
		if (line == "notify")
			PushNotificator.ShowLocalNotification (0);
		Engine.Frame ();
	}

	/// <summary>
	/// Needs Build first, since it reads Button.
	/// </summary>
	public static string Summary () => "button x " + Button.transform.position.x
		+ " coins " + PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable) + " trains " + PlayerPrefs.GetString (GlobalVariables.sTrainsUnlockedString);

	static void Main (string[] args) {
		Build (args.Contains ("tester"));
		string line;
		while ((line = Console.ReadLine ()) != null)
			Step (line);
		Console.WriteLine (Summary ());
	}
}
