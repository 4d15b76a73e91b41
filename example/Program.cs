// The game's start: it plays the Unity player's part for the scripts in src/. It builds the scene,
// runs the frame loop at 60 frames a second as the Android player and plays a script of the
// player's actions, one a line (from the file named, else from standard input):
//   wait SECONDS                          runs the frames
//   tap NAME                              touches the centre of the named object and lifts
//   swipe X0 Y0 X1 Y1 SECONDS [XM YM]     one finger, in screen pixels from the bottom left
//   key NAME                              presses a key (a KeyCode name) for one frame
//   background                            the app leaves for the background and comes back
//   show                                  prints the screen as text
//   # ...                                 a comment
// It prints a line for every change of GameState, HelpState and GameMode, with the game time.
// Options: --screen WxH (480x800), --data DIR (where PlayerPrefs keeps its file; ./data),
// --fast (runs the frames without waiting for real time).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
	static bool fast;
	static string script;
	static readonly Stopwatch clock = Stopwatch.StartNew();
	static long frames;
	static GameState.State lastState;
	static HelpState.State lastHelp;
	static GameMode.Mode lastMode;

	static int Main(string[] args)
	{
		Start(args);
		TextReader input = script == null ? Console.In : File.OpenText(script);
		string line;
		while (!Application.quitting && (line = input.ReadLine()) != null) Run(line.Trim());
		if (Application.quitting) Say("Application.Quit");
		return 0;
	}

	// Reads the options, builds the scene and wakes it.
	internal static void Start(string[] args)
	{
		int width = 480, height = 800;
		string data = "data";
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--screen" && i + 1 < args.Length) {
				string[] size = args[++i].Split('x');
				width = int.Parse(size[0]);
				height = int.Parse(size[1]);
			} else if (args[i] == "--data" && i + 1 < args.Length) {
				data = args[++i];
			} else if (args[i] == "--fast") {
				fast = true;
			} else {
				script = args[i];
			}
		}
		Environment.SetEnvironmentVariable("PLAYERPREFS_DIR", Path.GetFullPath(data));
		Player.Setup(width, height, RuntimePlatform.Android);
		Scene.Build();
		lastState = GameState.getState();
		lastHelp = HelpState.getState();
		lastMode = GameMode.GetGameMode();
		Player.afterCall = Watch;
		Player.Load();
	}

	static void Say(string what)
	{
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0,8:F3}] {1}", Time.time, what));
	}

	static void Watch()
	{
		if (GameState.getState() != lastState) Say("GameState " + (lastState = GameState.getState()));
		if (HelpState.getState() != lastHelp) Say("HelpState " + (lastHelp = HelpState.getState()));
		if (GameMode.GetGameMode() != lastMode) Say("GameMode " + (lastMode = GameMode.GetGameMode()));
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// Plays one line of a script.
	internal static void Run(string line)
	{
		if (line.Length == 0 || line.StartsWith("#")) return;
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w[0]) {
			case "wait":
				for (int n = Mathf.RoundToInt(Number(w[1]) * 60); n > 0 && !Application.quitting; n--) Frame();
				break;
			case "tap":
				Tap(w[1]);
				break;
			case "swipe":
				Swipe(new Vector2(Number(w[1]), Number(w[2])), new Vector2(Number(w[3]), Number(w[4])), Number(w[5]),
					w.Length > 7 ? new Vector2(Number(w[6]), Number(w[7])) : (Vector2?)null);
				break;
			case "key":
				Frame(new Touch[0], (KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				break;
			case "background":
				Say("background");
				Player.Broadcast("OnApplicationPause", true);
				Player.Broadcast("OnApplicationPause", false);
				break;
			case "show":
				ScreenText.Print();
				break;
			default:
				Console.Error.WriteLine("unknown command: " + line);
				break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Console.Error.WriteLine("cannot read: " + line);
		}
	}

	// One frame of the player, at real time unless --fast.
	static void Frame(params Touch[] touches) { Frame(touches, KeyCode.None); }

	static void Frame(Touch[] touches, KeyCode key)
	{
		Player.Frame(touches, key);
		Watch();
		frames++;
		if (!fast) {
			long wait = frames * 1000 / 60 - clock.ElapsedMilliseconds;
			if (wait > 0) Thread.Sleep((int)wait);
		}
	}

	static Touch Finger(TouchPhase phase, Vector2 at, Vector2 from)
	{
		return new Touch { fingerId = 0, phase = phase, position = at, deltaPosition = at - from, deltaTime = Player.FRAME_TIME };
	}

	static void Tap(string name)
	{
		Vector2? at = ScreenText.Centre(name);
		if (at == null) {
			Console.Error.WriteLine("no visible object named " + name);
			return;
		}
		Frame(Finger(TouchPhase.Began, at.Value, at.Value));
		Frame(Finger(TouchPhase.Ended, at.Value, at.Value));
	}

	// The finger moves at an even pace along the straight line, or through the middle point.
	static void Swipe(Vector2 from, Vector2 to, float seconds, Vector2? middle)
	{
		int n = Math.Max(2, Mathf.RoundToInt(seconds * 60));
		Vector2 last = from;
		for (int k = 0; k <= n; k++) {
			float f = (float)k / n;
			Vector2 at;
			if (middle == null) at = from + (to - from) * f;
			else at = f < 0.5f ? from + (middle.Value - from) * (f * 2) : middle.Value + (to - middle.Value) * (f * 2 - 1);
			Frame(Finger(k == 0 ? TouchPhase.Began : (k == n ? TouchPhase.Ended : TouchPhase.Moved), at, last));
			last = at;
		}
	}
}
