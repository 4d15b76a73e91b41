/// <summary>
/// Seeds match one's best at 2500 and steps through the match picker with swipes. Screens 0 to 2
/// show matches one to three, and a tap on the locked third is refused. It then plays match one,
/// goes on to match two from the result screen and returns to the picker. Finally it checks that
/// the folder kept both matches' bests.
/// </summary>
public class TournamentTest
{
	/// <summary>
	/// Joins the given number of copies; zero gives an empty string.
	/// </summary>
	static string Repeat(string text, int times) => string.Concat(Enumerable.Repeat(text, times));

	[Fact]
	public void TheMatchPickerRefusesLockedMatchesAndTheResultLeadsOnSavingEachMatchsBest()
	{
		// Saved: the tutorial was seen and match one's best opens match two.
		string data = Game.NewDataFolder("play_game_=0", "tournament_Level0=2500");
		// Full 200-pixel drags, one each way, 1 s apart; "down" twice goes back from match three
		// to match one.
		const string up = "swipe 240 350 240 550 0.3\nwait 1\n", down = "swipe 240 550 240 350 0.3\nwait 1\n";
		// A quick flick of a third of a page turns the page as well.
		Game game = Game.Play("wait 6.5\ntap GUI_Tournament_Btn\nwait 1.5\nshow\nswipe 240 350 240 435 0.1\nwait 1\nshow\n" + up + "show\ntap GUI_Tournament_Play_Btn\nwait 1\nshow\n" + down + down
			+ "tap GUI_Tournament_Play_Btn\nwait 1\ntap GUI_Game_Start_Tips\nwait 2.5\nshow\n" + Repeat(Game.Kick + "wait 4.5\n", 5) + "show\n"
			+ "tap GUI_Result_Next_Match_Btn\nwait 2.5\nshow\n" + Repeat(Game.Kick + "wait 4.5\n", 6) + "show\ntap GUI_Result_Select_Level_Btn\nwait 1\nshow\nkey Escape\nwait 1.5\nkey Escape\n", data);
		string first = game.Screen(0), second = game.Screen(1), third = game.Screen(2);
		Assert.Contains("text   GUI_Match_1_Unlock \"OPEN\"", first);
		Assert.Equal(2500, Game.Number(first, "GUI_Match_1_Best_Num"));
		Assert.Contains("text   GUI_Match_2_Unlock \"OPEN\"", second);
		Assert.Contains("text   GUI_Match_3_Lock \"LOCKED\"", third);
		// Play on a locked match does nothing.
		Assert.StartsWith("GAME_STAUS_GAME_TOURNAMENT_SELECT", game.Screen(3).Substring(game.Screen(3).IndexOf(": ") + 2));
		Assert.Contains("GUI_Match_3_Lock", game.Screen(3));

		Assert.Equal(5, Game.Number(game.Screen(4), "GUI_Remain_Shots_Num"));
		string result = game.Screen(5);
		Assert.Contains("image  GUI_Result_Title_2 result_tournament", result);
		// The result shows the seeded 2500 as match one's high score.
		Assert.Equal(2500, Game.Number(result, "GUI_Result_High_Score_3"));
		foreach (string button in new[] { "GUI_Result_Next_Match_Btn", "GUI_Result_Other_Retry_Btn", "GUI_Result_Select_Level_Btn" }) Assert.Contains("image  " + button, result);
		Assert.Equal(6, Game.Number(game.Screen(6), "GUI_Remain_Shots_Num"));
		int second_score = Game.Number(game.Screen(7), "GUI_Result_Score_3");
		Assert.Contains("text   GUI_Match_2_Unlock \"OPEN\"", game.Screen(8));
		// Match two's score is saved under its own key, and match one's 2500 is left as it was.
		Assert.Equal(second_score.ToString(), Game.Saved(data, "tournament_Level1"));
		Assert.Equal("2500", Game.Saved(data, "tournament_Level0"));
	}
}
