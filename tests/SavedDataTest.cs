/// <summary>
/// Seeds data folders with saved keys, plays scripts on them and then reads the kept values back
/// with Game.Saved. The first test starts one goal short of 500. The goal then earns two
/// achievements, and their tips appear 2.5 s apart. The second test plays three runs on one folder,
/// so the later runs start from what the first one saved.
/// </summary>
public class SavedDataTest
{
	[Fact]
	public void AchievementsEarnedTogetherPopUpOneAfterAnotherWithTheirOwnTipsAndAreKept()
	{
		// Saved: 499 goals so far, so the first goal also makes the five hundredth.
		string data = Game.NewDataFolder("play_game_=0", "statistics_2=499");
		// The shows come 2.5 s apart: screen 0 has the first tip, screen 1 the second, and screen
		// 2 has neither.
		Game game = Game.Play("wait 6.5\ntap GUI_Timed_Btn\nwait 2\ntap GUI_Game_Start_Tips\nwait 2.5\n" + Game.Kick + "wait 1\nshow\nwait 2.5\nshow\nwait 2.5\nshow\n"
			+ "tap GUI_Pause\nwait 0.5\ntap GUI_Menu_Btn\nwait 1.5\nkey Escape\n", data);
		Assert.Contains("text   GUI_Complete_Achivemnet_Tips \"Make the very first goal.\"", game.Screen(0));
		Assert.Contains("text   GUI_Complete_Achivemnet_Tips \"Make 500 goals in total \\n(PRACTICE not counted).\"", game.Screen(1));
		Assert.DoesNotContain("GUI_Complet_Achivemnet", game.Screen(2));
		Assert.Equal("1", Game.Saved(data, "achivments_1"));
		Assert.Equal("1", Game.Saved(data, "achivments_22"));
		// The saved goal count moves from the seeded 499 to 500.
		Assert.Equal("500", Game.Saved(data, "statistics_2"));
	}

	[Fact]
	public void WhatOneRunSavesTheNextSees()
	{
		string data = Game.NewDataFolder();
		// The first run has three Game.Kick shots and six Game.Wide shots, each followed by a 4.5
		// s wait, and its score is taken from the result screen.
		Game first = Game.Play(Game.Mode("GUI_Target_Btn") + "wait 2.5\n" + string.Concat(Enumerable.Repeat(Game.Kick + "wait 4.5\n", 3))
			+ string.Concat(Enumerable.Repeat(Game.Wide + "wait 4.5\n", 6)) + "show\ntap GUI_Result_Menu_Btn\nwait 1.5\nkey Escape\n", data);
		int score = Game.Number(first.Screen(0), "GUI_Result_Score_3");
		// The saved count equals the nine shots played.
		Assert.Equal("9", Game.Saved(data, "statistics_3"));

		// No tutorial prompt and no first-time tips this time; the best score is the saved one.
		Game second = Game.Play("wait 6.5\ntap GUI_Target_Btn\nwait 1.5\nshow\n", data);
		// Skip(1) passes over the first change. The mode then goes straight into the start
		// animation, with no HelpState in between.
		Assert.Equal(new[] { "GameMode MODE_PROP", "GameState GAME_STAUS_START_ANIMATION" }, second.Changes.Skip(1).Take(2));
		Game third = Game.Play("wait 6.5\ntap GUI_Target_Btn\nwait 2\ntap GUI_Game_Start_Tips\nwait 1\nshow\n", data);
		Assert.DoesNotContain("GUI_Help_Text_Tips", third.Screen(0));
		// The third run shows the first run's score as the high score.
		Assert.Equal(score, Game.Number(third.Screen(0), "GUI_Time_High_num"));
	}
}
