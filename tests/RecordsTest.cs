/// <summary>
/// Checks the achievement list and the per-mode score lists against a data folder seeded with two
/// modes of saved scores and one earned achievement. Screen(i) reads back the i-th "show" of the
/// script, so the indices follow the order of the show lines.
/// </summary>
public class RecordsTest
{
	/// <summary>
	/// Makes ten saved entries for one mode, ranked by i, each 1000 below the last: Scores(1, 9000)
	/// gives 9000 down to 0.
	/// </summary>
	static string[] Scores(int mode, int top) => Enumerable.Range(0, 10).Select(i => "score_" + mode + "_" + i + "=" + (top - 1000 * i)).ToArray();

	[Fact]
	public void TheListsShowTheSavedRecordsAndScrollByDragAndFlick()
	{
		string data = Game.NewDataFolder(Scores(0, 10000).Concat(Scores(1, 9000)).Append("achivments_1=1").ToArray());
		const string menu = "wait 6.5\ntap GUI_Achievement_Btn\nwait 2\n";
		// The first swipe is a 0.1 s flick and is followed by two shows 0.5 s apart, so screens 1
		// and 2 catch the list still moving. The target list gets a slower 0.5 s drag.
		Game game = Game.Play(menu + "tap GUI_User_Acheivement_Btn\nwait 1.5\nshow\nswipe 240 200 240 500 0.1\nwait 0.1\nshow\nwait 0.5\nshow\n"
			+ "tap GUI_Acheivement_Return_Btn\nwait 1.5\ntap GUI_Acheivement_Target_Btn\nwait 1.5\nshow\nswipe 240 200 240 500 0.5\nwait 0.3\nshow\n"
			+ "key Escape\nwait 1.5\ntap GUI_Acheivement_Timed_Btn\nwait 1.5\nshow\n", data);
		string achievements = game.Screen(0);
		Assert.Contains("text   GUI_Achivemnet_Bar_Text_1 \"First Goal!\"", achievements);
		Assert.Contains("text   GUI_Achivemnet_Bar_Text_3 \"10\"", achievements);
		Assert.Contains("text   GUI_Achivemnet_Bar_Text_2 \"Play tutorial completely for once.\"", achievements);
		// Of the first two rows, only the locked one shows the lock.
		Assert.Single(achievements.Split('\n').Take(12), line => line.Contains("GUI_Achivement_Bar_Lock achievement_lock"));
		// A flick goes on moving the list once the finger has left.
		Assert.NotEqual(Rows(game.Screen(1)), Rows(game.Screen(2)));

		string target = game.Screen(3), dragged = game.Screen(4);
		// Before the drag, the target list starts at Scores(1, 9000)'s best and stops short of
		// rank 10. After the drag, rank 10 is in view with its 0.
		Assert.Contains("number GUI_Socre_Bar_Index 1\n  number GUI_Score_Bar_Num 9,000", target);
		Assert.DoesNotContain("number GUI_Socre_Bar_Index 10", target);
		Assert.Contains("number GUI_Socre_Bar_Index 10\n  number GUI_Score_Bar_Num 0", dragged);
		Assert.Contains("number GUI_Socre_Bar_Index 1\n  number GUI_Score_Bar_Num 10,000", game.Screen(5));
	}

	/// <summary>
	/// Keeps only the lines of the cloned bars, so two screens compare equal unless those rows
	/// changed.
	/// </summary>
	static string Rows(string screen) => string.Join("\n", screen.Split('\n').Where(l => l.Contains("GUI_Achivemnet_Bar(Clone)")));
}
