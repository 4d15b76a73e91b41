/// <summary>
/// Walks the Lessons script twice: once from the first-play prompt of Target mode and once from the
/// menu's help button. Each run checks the tips shown and the order of the HelpState, GameState and
/// GameMode changes in Changes. A third run, on a new folder, leaves the prompt and enters timed
/// mode.
/// </summary>
public class TutorialTest
{
	/// <summary>
	/// After the straight Game.Kick, the swipe with the extra point 330 250 is the curved flick.
	/// Only the curved flick gets past the curve lesson.
	/// </summary>
	const string Lessons = "tap GUI_Game_Start_Tips\nwait 1\nshow\n" + Game.Kick + "wait 1\nshow\ntap GUI_Help_Info\nwait 4\nshow\n" + Game.Kick + "wait 1\n"
		+ "swipe 240 100 240 400 0.3 330 250\nwait 4\nshow\ntap GUI_Help_Over_Btn\nwait 1\n";

	[Fact]
	public void TheFirstPlayPromptLeadsThroughTheLessonsIntoTheChosenMode()
	{
		Game game = Game.Play("wait 6.5\ntap GUI_Target_Btn\nwait 1.5\nshow\ntap GUI_Help_Yes_Btn\nwait 1\nshow\n" + Lessons);
		Assert.Contains("image  GUI_Help_Yes_Btn", game.Screen(0));
		Assert.Contains("image  GUI_Help_Skip_Btn", game.Screen(0));
		Assert.Contains("text   GUI_Game_Start_Tips \"Tap to begin!\"", game.Screen(1));
		Assert.Contains("text   GUI_Help_Info_EX \"Flick to kick out!\"", game.Screen(2));
		Assert.Contains("image  GUI_Finger finger", game.Screen(2));
		Assert.Contains("text   GUI_Help_Info \"Control the ball by flicking\"", game.Screen(3));
		Assert.Contains("text   GUI_Help_Info_EX \"Curve ball by flicking curvely\"", game.Screen(4));
		string over = game.Screen(5);
		Assert.Contains("text   GUI_Complete_Achivemnet_Tips \"Play tutorial completely \\nfor once.\"", over);
		Assert.Contains("image  GUI_Help_Over_Btn", over);
		// Substring(10) drops "HelpState " (nine letters and a space) and keeps the help step.
		string[] help = game.Changes.Where(c => c.StartsWith("HelpState")).Select(c => c.Substring(10)).ToArray();
		Assert.Equal(new[] { "HELP_SURE_DLG", "HELP_START", "HELP_PLAY_ANIMATION", "HELP_FLICK_PREPARE", "HELP_FLICK_KICK", "HELP_AIR_ADJUST", "HELP_FLYING", "HELP_OVER",
			// The straight flick does not pass the curve lesson.
			"HELP_FLICK_PREPARE", "HELP_FLICK_KICK", "HELP_FLICK_PREPARE", "HELP_FLICK_KICK", "HELP_AIR_ADJUST", "HELP_FLYING", "HELP_OVER" }, help);
		// Once the lessons end, the game enters MODE_PROP, the mode tapped at the prompt.
		Assert.Equal(new[] { "GameState GAME_STAUS_START_ANIMATION", "GameMode MODE_PROP" }, game.Changes.Skip(game.Changes.Length - 2));
	}

	[Fact]
	public void TheMenusTutorialEndsBackAtTheMenuAndSkippingThePromptGoesIntoTheMode()
	{
		Game game = Game.Play("wait 6.5\ntap GUI_Help_Btn\nwait 1.5\n" + Lessons + "wait 2\ntap GUI_Practice_Btn\nwait 1.5\n");
		// Skips to the first HELP_OVER, past it, then to the second one; ElementAt(1) is the
		// change right after that, which is the menu.
		Assert.Equal("GameState GAME_STAUS_SHOW_MENU", game.Changes.SkipWhile(c => c != "HelpState HELP_OVER").Skip(1).SkipWhile(c => c != "HelpState HELP_OVER").ElementAt(1));
		// The tutorial was seen: the mode starts without the prompt.
		Assert.Equal(new[] { "GameMode MODE_PRACTICE", "GameState GAME_STAUS_START_ANIMATION" }, game.Changes.Skip(game.Changes.Length - 2));

		Game skipped = Game.Play(Game.Mode("GUI_Timed_Btn"));
		// Skip(2) passes HELP_SURE_DLG and the change after it. Timed mode then starts with a new
		// round.
		Assert.Equal(new[] { "GameState GAME_STAUS_START_ANIMATION", "GameMode MODE_TIME", "GameState GAME_STATUS_NEW_ROUND" }, skipped.Changes.SkipWhile(c => c != "HelpState HELP_SURE_DLG").Skip(2).Take(3));
	}
}
