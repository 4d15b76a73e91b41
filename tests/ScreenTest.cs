/// <summary>
/// Runs one script at the default size and at 720x1280 and compares the layout and font choices. It
/// also plays practice to check the touch trails and the ball trail. It then checks that the shadow
/// stays under the ball and that the ball's turn changes after a nudge.
/// </summary>
public class ScreenTest
{
	[Fact]
	public void AnotherScreenSizeScalesTheLayoutAndTheFonts()
	{
		string script = "wait 6.5\nshow\ntap GUI_Options_Btn\nwait 2.5\ntap GUI_Options_Reset_Btn\nwait 0.3\nshow\n";
		Game small = Game.Play(script), large = Game.Play(script, screen: "720x1280");
		Assert.Contains("image  GUI_Target_Btn GUI_Target_Btn [40,560 400x80]", small.Screen(0));
		// Across, each value grows by 1.5 and down by 1.6: 40 becomes 60, 400 becomes 600, 560
		// becomes 896 and 80 becomes 128.
		Assert.Contains("image  GUI_Target_Btn GUI_Target_Btn [60,896 600x128]", large.Screen(0));
		Assert.Contains("text   GUI_Reset_Tips_Text \"Reset all data?\" font_middle", small.Screen(1));
		Assert.Contains("text   GUI_Reset_Tips_Text \"Reset all data?\" font_large", large.Screen(1));

		// A kick swiped over the same share of the larger screen scores too.
		Game game = Game.Play(Game.Mode("GUI_Practice_Btn") + "tap GUI_Pratice_Start_Btn\nwait 0.5\nswipe 360 160 360 640 0.2\nwait 1.5\nshow\n", screen: "720x1280");
		Assert.Matches(@"image  GUI_Result_Anim Result/goal2 \[\d+,768 339x80\]", game.Screen(0));
	}

	[Fact]
	public void TheTrailsTheRollingBallAndItsShadowFollowPlay()
	{
		// The Substring drops the first "wait 6.5\n"-long text of Game.Mode, because this script
		// has already waited and shown the menu.
		Game game = Game.Play("wait 6.5\nshow\n" + Game.Mode("GUI_Practice_Btn").Substring("wait 6.5\n".Length) + "tap GUI_Pratice_Start_Btn\nwait 0.5\n" + Game.Kick
			+ "show\nswipe 100 500 300 500 0.1\nshow\nwait 0.2\nshow\n");
		Assert.DoesNotContain("BallShadow", game.Screen(0));
		string kicked = game.Screen(1), nudged = game.Screen(2), later = game.Screen(3);
		Assert.Matches(@"trail  TouchLine \d+ points", kicked);
		Assert.Matches(@"trail  FlyingTouchLine \d+ points", nudged);
		Assert.Contains("trail  qiu ball trail 0.60 s", later);
		float[] ball = Game.Position(later, "qiu"), shadow = Game.Position(later, "BallShadow");
		Assert.Equal(ball[0], shadow[0]);
		Assert.Equal(ball[2], shadow[2]);
		// The shadow shares the ball's x and z but lies more than 0.2 lower.
		Assert.True(ball[1] > shadow[1] + 0.2f);
		Assert.NotEqual(Turned(nudged), Turned(later));
	}

	/// <summary>
	/// Returns the parenthesised text after "turned" on the qiu line, or an empty string if the
	/// line does not match.
	/// </summary>
	static string Turned(string screen) => System.Text.RegularExpressions.Regex.Match(screen, @"object qiu at .* turned (\([^)]*\))").Groups[1].Value;
}
