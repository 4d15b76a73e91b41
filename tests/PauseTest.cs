public class PauseTest
{
	[Fact]
	public void ThePauseMenuContinuesRetriesAndLeavesForTheMenu()
	{
		Game game = Game.Play(Game.Mode("GUI_Target_Btn") + "wait 2.5\ntap GUI_Pause\nwait 1\nshow\ntap GUI_Continue_Btn\nwait 0.5\nshow\n"
			+ "tap GUI_Pause\nwait 0.5\ntap GUI_Retry_Btn\nwait 2.5\nshow\ntap GUI_Pause\nwait 0.5\ntap GUI_Menu_Btn\nwait 0.5\nshow\n");
		string paused = game.Screen(0);
		// Compares the state name that follows the screen's ": ".
		Assert.StartsWith("GAME_STATUS_GAME_PAUSE", After(paused));
		foreach (string button in new[] { "GUI_Continue_Btn", "GUI_Retry_Btn", "GUI_Menu_Btn" }) Assert.Contains("image  " + button, paused);
		// The match picker button appears only in a tournament.
		Assert.DoesNotContain("GUI_SelectLevel_Btn", paused);
		Assert.Contains("sound  Environment (paused)", paused);
		Assert.StartsWith("GAME_STATUS_PREPARE", After(game.Screen(1)));
		// A newline right after the name means the sound is neither paused nor muted.
		Assert.Contains("sound  Environment\n", game.Screen(1));
		Assert.DoesNotContain("GUI_Retry_Btn", game.Screen(1));
		// Retry starts a new round after the prepare state.
		Assert.Contains("GameState GAME_STATUS_NEW_ROUND", game.Changes.SkipWhile(c => c != "GameState GAME_STATUS_PREPARE"));
		Assert.StartsWith("GAME_STATUS_PREPARE", After(game.Screen(2)));
		Assert.StartsWith("GAME_STAUS_SHOW_MENU", After(game.Screen(3)));
		Assert.Contains("sound  Music_Menu", game.Screen(3));
	}

	/// <summary>
	/// Returns the text after the first ": ", where the screen dump names the state.
	/// </summary>
	static string After(string screen) => screen.Substring(screen.IndexOf(": ") + 2);

	[Fact]
	public void InATournamentThePauseMenuAlsoLeadsToTheMatchPicker()
	{
		Game game = Game.Play("wait 6.5\ntap GUI_Tournament_Btn\nwait 1.5\ntap GUI_Tournament_Play_Btn\nwait 1.5\ntap GUI_Help_Skip_Btn\nwait 1\ntap GUI_Game_Start_Tips\nwait 2.5\n"
			+ "tap GUI_Pause\nwait 0.5\nshow\ntap GUI_SelectLevel_Btn\nwait 0.5\nshow\n");
		Assert.Contains("image  GUI_SelectLevel_Btn", game.Screen(0));
		Assert.StartsWith("GAME_STAUS_GAME_TOURNAMENT_SELECT", After(game.Screen(1)));
		Assert.Contains("image  GUI_Tournament_Play_Btn", game.Screen(1));
	}

	[Fact]
	public void TheBackKeyStepsBackOnEveryScreenAndTheBackgroundPausesPlay()
	{
		Game game = Game.Play(
			// The start animation, the tutorial's prompt and the tournament's picker go back to the menu.
			"wait 6.5\ntap GUI_Practice_Btn\nwait 1.5\nkey Escape\nwait 1.5\ntap GUI_Practice_Btn\nwait 1.5\ntap GUI_Help_Skip_Btn\nwait 1\nkey Escape\nwait 1.5\n"
			+ "tap GUI_Target_Btn\nwait 1.5\ntap GUI_Game_Start_Tips\nwait 2.5\n"
			// In play the back key pauses and resumes, as leaving for the background pauses.
			+ "key Escape\nwait 0.2\nkey Escape\nwait 0.2\nbackground\nwait 0.2\nshow\ntap GUI_Continue_Btn\nwait 0.2\n"
			+ "tap GUI_Pause\nwait 0.2\ntap GUI_Menu_Btn\nwait 1.5\ntap GUI_Tournament_Btn\nwait 1.5\nkey Escape\nwait 1.5\n"
			+ "tap GUI_Options_Btn\nwait 2.5\nkey Escape\nwait 1.5\nshow\nkey Escape\n");
		// Substring(10) strips the 10 characters of "GameState ".
		string[] states = game.Changes.Where(c => c.StartsWith("GameState")).Select(c => c.Substring(10)).ToArray();
		// Escape pauses and escape resumes. Going to the background pauses, Continue resumes, and
		// the pause button then Menu leave.
		Assert.Equal(new[] { "GAME_STAUS_SHOW_MENU", "GAME_STATUS_GAME_HELP", "GAME_STAUS_SHOW_MENU", "GAME_STATUS_GAME_HELP", "GAME_STAUS_START_ANIMATION", "GAME_STAUS_SHOW_MENU", "GAME_STAUS_START_ANIMATION",
			"GAME_STATUS_NEW_ROUND", "GAME_STATUS_ANIMATIONING", "GAME_STATUS_PREPARE", "GAME_STATUS_GAME_PAUSE", "GAME_STATUS_PREPARE", "GAME_STATUS_GAME_PAUSE",
			"GAME_STATUS_PREPARE", "GAME_STATUS_GAME_PAUSE", "GAME_STAUS_SHOW_MENU", "GAME_STAUS_GAME_TOURNAMENT_SELECT", "GAME_STAUS_SHOW_MENU" }, states);
		Assert.Contains("image  GUI_Continue_Btn", game.Screen(0));
		// After the options screen closes, the menu is back.
		Assert.Contains("image  GUI_Target_Btn", game.Screen(1));
		// On the menu the back key quits.
		Assert.EndsWith("Application.Quit\n", game.Output);
	}
}
