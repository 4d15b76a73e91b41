using System.Text;

public class ModesTest
{
	/// <summary>
	/// Joins the text end to end, so one shot with its settling wait can stand for many.
	/// </summary>
	static string Repeat(string text, int times) => string.Concat(Enumerable.Repeat(text, times));

	[Fact]
	public void TargetModeClimbsALevelAfterTenShotsAndEndsWhenTheEnergyIsGoneSavingTheLevel()
	{
		string data = Game.NewDataFolder();
		// Ten scoring kicks clear level one. On level two the wide kicks use up the energy and end
		// the game, with no eleventh shot.
		Game game = Game.Play(Game.Mode("GUI_Target_Btn") + "wait 2.5\nshow\n" + Repeat(Game.Kick + "wait 4.5\n", 10) + "show\ntap GUI_Level_Next_Btn\nwait 2.5\nshow\n"
			+ Repeat(Game.Wide + "wait 4.5\n", 8) + "show\ntap GUI_Result_Menu_Btn\nwait 1.5\nkey Escape\n", data);
		string first = game.Screen(0), level = game.Screen(1), second = game.Screen(2), result = game.Screen(3);
		Assert.Contains("image  GUI_Prop_Bar_Slide energy [259,760 200x20]", first);
		Assert.Equal(1, Game.Number(first, "GUI_Level_Num"));
		Assert.Contains("object Target at", first);
		Assert.Contains("Level complete", level);
		int total = Game.Number(level, "GUI_Target_Level_Show_Shot_Num");
		// Every kick on level one scored, so the level score is expected to equal the shot count.
		Assert.Equal(total, Game.Number(level, "GUI_Target_Level_Show_Score_Num"));
		Assert.InRange(Game.Number(level, "GUI_Target_Level_Show_Energy_Num"), 1, 99);
		Assert.Equal(2, Game.Number(second, "GUI_Level_Num"));
		Assert.Contains("object Prop1 at", second);
		Assert.Contains("image  GUI_Result_Title_2 result_target", result);
		Assert.Equal(total, Game.Number(result, "GUI_Result_Score_3"));
		Assert.Equal(total, Game.Number(result, "GUI_Result_High_Score_3"));
		Assert.Equal(2, Game.Number(result, "GUI_ResShow_Level_Num"));

		// Reusing the data folder makes this run read what the first one saved.
		string records = Game.Play("wait 6.5\ntap GUI_Achievement_Btn\nwait 2\ntap GUI_Acheivement_Target_Btn\nwait 1.5\nshow\n", data).Screen(0);
		Assert.Equal(2, Game.Number(records, "GUI_Ach_Show_Level_Num"));
		// The records list groups thousands with commas whatever the machine's culture, e.g. 12345
		// as "12,345".
		Assert.Contains("number GUI_Score_Bar_Num " + total.ToString("N0", System.Globalization.CultureInfo.InvariantCulture), records);

		// A later game that ends on a lower level keeps the higher level saved.
		string levels = Repeat(Game.Kick + "wait 4.5\n", 10) + "tap GUI_Level_Next_Btn\nwait 2.5\n", over = Repeat(Game.Wide + "wait 4.5\n", 12) + "tap GUI_Result_Menu_Btn\nwait 1.5\n";
		data = Game.NewDataFolder();
		// The first game clears two levels and ends on level three. After "tap GUI_Target_Btn" the
		// second game clears only one, so it ends on level two.
		Game.Play(Game.Mode("GUI_Target_Btn") + "wait 2.5\n" + levels + levels + over + "tap GUI_Target_Btn\nwait 4\n" + levels + over + "key Escape\n", data);
		Assert.Equal("3", Game.Saved(data, "targrt_level"));
	}

	[Fact]
	public void TimedModeCountsDownFromReadyGoStopsTheClockWhilePausedAndEndsAtZero()
	{
		string data = Game.NewDataFolder();
		// Screens at 0.2 s (ready), 1.2 s (go) and 2.7 s (aiming). Then five seconds paused and
		// three seconds resumed. The final 60 s lets the clock run out.
		Game game = Game.Play(Game.Mode("GUI_Timed_Btn") + "wait 0.2\nshow\nwait 1\nshow\nwait 1.5\nshow\ntap GUI_Pause\nwait 5\nshow\ntap GUI_Continue_Btn\nwait 3\nshow\n"
			+ "tap GUI_Skip\nwait 0.5\n" + Game.Kick + "wait 4.5\nwait 60\nshow\ntap GUI_Result_Menu_Btn\nwait 1.5\nkey Escape\n", data);
		Assert.Contains("image  GUI_Count_Down ready", game.Screen(0));
		Assert.Contains("image  GUI_Count_Down go", game.Screen(1));
		int aiming = Game.Number(game.Screen(2), "GUI_Time"), paused = Game.Number(game.Screen(3), "GUI_Time"), resumed = Game.Number(game.Screen(4), "GUI_Time");
		// A range rather than one value absorbs frame timing.
		Assert.InRange(aiming, 58, 59);
		// Five seconds in the pause menu must not move the clock.
		Assert.Equal(aiming, paused);
		// Three seconds of play, with one second either way for rounding.
		Assert.InRange(aiming - resumed, 2, 4);
		// The skip button moves on to a new shot while aiming.
		Assert.Contains("GameState GAME_STATUS_NEW_GAME", game.Changes.SkipWhile(c => c != "GameState GAME_STATUS_GAME_PAUSE").Take(4));
		string result = game.Screen(5);
		Assert.Contains("image  GUI_Result_Title_2 result_timed", result);
		int score = Game.Number(result, "GUI_Result_Score_3");
		Assert.True(score >= 50);
		// Mode 0 holds the timed records, and index 0 is the top slot.
		Assert.Equal(score.ToString(), Game.Saved(data, "score_0_0"));
	}

	[Fact]
	public void PracticeModeChoosesTheDefendersShufflesTheWallAndKeepsTheRecord()
	{
		// Three right taps leave three defenders chosen.
		Game game = Game.Play(Game.Mode("GUI_Practice_Btn") + "show\ntap GUI_Chose_Right_Btn\nwait 0.5\ntap GUI_Chose_Right_Btn\nwait 0.5\ntap GUI_Chose_Right_Btn\nwait 0.5\n"
			+ "tap GUI_Pratice_Start_Btn\nwait 0.5\nshow\ntap GUI_Suffle\nwait 0.3\nshow\n" + Game.Kick + "wait 1.5\nshow\n");
		Assert.Contains("text   GUI_ChoseDefender_Title", game.Screen(0));
		string aiming = game.Screen(1), shuffled = game.Screen(2);
		Assert.Equal(3, Game.Number(aiming, "GUI_Selcet_Num"));
		Assert.Equal(3, aiming.Split('\n').Count(l => l.Contains("object Keep")));
		// Only the chosen number of defenders is placed.
		Assert.DoesNotContain("Keep4", aiming);
		Assert.NotEqual(Game.Position(aiming, "Keep1"), Game.Position(shuffled, "Keep1"));
		// One kick, one goal.
		Assert.Contains("number GUI_Practice_Rcord 1/1", game.Screen(3));
	}

	[Fact]
	public void TwoPlayersChooseTheLengthTakeTurnsAndTheLeaderWins()
	{
		Game game = Game.Play(Game.Mode("GUI_2Player_Btn") + "wait 0.5\ntap GUI_Two_Player_45_Btn\nwait 0.3\nshow\ntap GUI_Two_Player_Play_Btn\nwait 0.3\nshow\nwait 1.5\n"
			+ Game.Kick + "wait 4.7\nshow\n");
		Assert.Contains("text   GUI_Two_Player_Select_45_Tips \"First to 45 points\"", game.Screen(0));
		Assert.Contains("image  GUI_Two_Player_Turn_2 player_1", game.Screen(1));
		Assert.Contains("image  GUI_Two_Player_Turn_2 player_2", game.Screen(2));

		// Escape on the length screen plays the shortest match: two points, with a lead of two.
		// Player one scores, player two kicks wide; after each round the game-point banner shows
		// when one more point could win.
		Game match = Game.Play(Game.Mode("GUI_2Player_Btn") + "wait 0.5\nkey Escape\nwait 2\n" + Repeat(Game.Kick + "wait 6\n" + Game.Wide + "wait 4.6\nshow\nwait 4\n", 4));
		bool gamePointShown = false;
		// The result screen no longer follows the game-point rule, so the loop stops there.
		foreach (string round in match.Screens.TakeWhile(s => !s.Contains("GAME_RESULT"))) {
			int one = Game.Number(round, "GUI_Player_One_Score_Num"), two = Game.Number(round, "GUI_Player_Two_num");
			// Game point when one player leads and has not yet won. 1-0 and 2-1 count; 1-1 does
			// not, and 2-0 has already won by two.
			bool gamePoint = one != two && Math.Max(one, two) > 0 && !(Math.Max(one, two) > 1 && Math.Abs(one - two) > 1);
			Assert.Equal(gamePoint, round.Contains("image  GUI_Two_Player_GamePoint_Anim game_point"));
			gamePointShown |= gamePoint;
		}
		Assert.True(gamePointShown);
		string result = match.Screen(-1);
		Assert.Contains("image  GUI_Two_Player_Result_7 player_1", result);
		// Every kick by player two went wide.
		Assert.Equal(0, Game.Number(result, "GUI_Two_Player_Result_3"));
	}
}
