using System.Diagnostics;
using System.Text.RegularExpressions;

// Plays a script through the example program, as a player would, and keeps what it printed.
// Each game runs in its own process: the scripts keep static state.
public sealed class Game
{
	public readonly string Output, Errors;

	Game(string output, string errors) { Output = output; Errors = errors; }

	// A folder for PlayerPrefs's file, holding the "key=value" lines given as saved data.
	public static string NewDataFolder(params string[] saved)
	{
		string dir = Path.Combine(Path.GetTempPath(), "freekick-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.WriteAllLines(Path.Combine(dir, "PlayerPrefs.txt"), saved);
		return dir;
	}

	public static string Saved(string data, string key)
	{
		string line = File.ReadAllLines(Path.Combine(data, "PlayerPrefs.txt")).FirstOrDefault(l => l.StartsWith(key + "="));
		return line?.Substring(key.Length + 1);
	}

	static string ExamplePath()
	{
		string configuration = new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory)).Parent.Name;
		for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			if (File.Exists(Path.Combine(dir.FullName, "FreeKick.slnx")))
				return Path.Combine(dir.FullName, "example", "bin", configuration, "net10.0", "example.dll");
		throw new FileNotFoundException("example.dll");
	}

	public static Game Play(string script, string data = null, string screen = "480x800")
	{
		var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string a in new[] { ExamplePath(), "--fast", "--screen", screen, "--data", data ?? NewDataFolder() }) start.ArgumentList.Add(a);
		using var process = Process.Start(start);
		var errors = process.StandardError.ReadToEndAsync();
		process.StandardInput.Write(script);
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		var game = new Game(output, errors.Result);
		Assert.True(game.Errors.Length == 0, game.Errors);
		return game;
	}

	// The screens printed by show, in order.
	public string[] Screens => Output.Split("--- screen at ").Skip(1)
		.Select(s => string.Join("\n", s.Split('\n').TakeWhile(line => !line.StartsWith("[")))).ToArray();

	public string Screen(int index) => Screens[index < 0 ? Screens.Length + index : index];

	// The state changes printed, in order, such as "GameState GAME_STATUS_PREPARE".
	public string[] Changes => Regex.Matches(Output, @"^\[\s*[\d.]+\] (.*)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray();

	// The digits a number shows on a screen, without separators.
	public static int Number(string screen, string name)
	{
		Match m = Regex.Match(screen, "number " + name + @" ([\d,/]+)");
		Assert.True(m.Success, name + " is not on the screen:\n" + screen);
		return int.Parse(m.Groups[1].Value.Replace(",", ""));
	}

	public static float[] Position(string screen, string objectName)
	{
		Match m = Regex.Match(screen, "object " + objectName + @" at \((-?[\d.]+), (-?[\d.]+), (-?[\d.]+)\)");
		Assert.True(m.Success, objectName + " is not in view:\n" + screen);
		return new[] { float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value), float.Parse(m.Groups[3].Value) };
	}

	// Starts a mode from the menu the first time: skips the tutorial's prompt and taps through the
	// mode's start animation.
	public static string Mode(string button) => "wait 6.5\ntap " + button + "\nwait 1.5\ntap GUI_Help_Skip_Btn\nwait 1\ntap GUI_Game_Start_Tips\n";

	public const string Kick = "swipe 240 100 240 400 0.2\n", Wide = "swipe 240 100 420 300 0.2\n";

	public static float Yaw(string screen) => float.Parse(Regex.Match(screen, @"camera at .* yaw (-?[\d.]+)").Groups[1].Value);
}
