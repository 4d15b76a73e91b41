public class KickTest
{
	[Fact]
	public void AStraightSwipeScoresAWideOneMissesAndShortOrSidewaysOnesGoBackToAiming()
	{
		Game game = Game.Play(Game.Mode("GUI_Target_Btn") + "wait 2.5\n" + Game.Kick + "wait 1.2\nshow\nwait 4\n" + Game.Wide + "wait 1.5\nshow\nwait 4\n"
			+ "swipe 240 100 400 200 0.2\nwait 0.2\nswipe 240 100 300 110 0.2\nwait 0.2\nshow\n" + Game.Kick + "wait 0.2\n");
		string goal = game.Screen(0), miss = game.Screen(1);
		Assert.Contains("image  GUI_Result_Anim Result/goal2", goal);
		Assert.Contains("image  GUI_Show_Score_Anim_x1 gamescore/", goal);
		Assert.Contains("image  GUI_Result_Anim Result/miss2", miss);
		Assert.True(Game.Number(miss, "GUI_Score_Num") >= 50);
		string[] last = game.Changes.Skip(game.Changes.Length - 6).ToArray();
		Assert.Equal(new[] { "GameState GAME_STATUS_FLICK_BALL", "GameState GAME_STATUS_PREPARE", "GameState GAME_STATUS_FLICK_BALL", "GameState GAME_STATUS_PREPARE" }, last.Take(4));
		Assert.Contains("GAME_STATUS_PREPARE", game.Screen(2));
		// The kick after a short swipe that wandered sideways is read from its own samples alone.
		Assert.Equal(new[] { "GameState GAME_STATUS_FLICK_BALL", "GameState GAME_STATUS_BALL_FLYING" }, last.Skip(4));
	}

	[Fact]
	public void TheKeeperDivesTowardTheBallAndTheWallReacts()
	{
		// Practice with six defenders: the chooser's left arrow wraps 0 to 6.
		Game game = Game.Play(Game.Mode("GUI_Practice_Btn") + "tap GUI_Chose_Left_Btn\nwait 0.5\ntap GUI_Pratice_Start_Btn\nwait 0.5\n" + Game.Kick + "wait 0.9\nshow\n");
		string flight = game.Screen(0);
		Assert.Matches(@"object jusedonghua1 at .* playing (Keep|swoop|downward|chest|upward|rightup|leftup|rightturn|leftturn)", flight);
		Assert.Matches(@"object Keep\d at .* playing (jumpinplace|lefthead|righthead|leftlook|rightlook)", flight);
		// A quick bent swipe sends a ball still rising at the goal into its top corner: the curve is not
		// read as lift, and the keeper rises to the top of his dive.
		string corner = Game.Play(Game.Mode("GUI_Target_Btn") + "wait 2.5\nswipe 240 100 240 350 0.1 200 225\nwait 0.8\nshow\n").Screen(0);
		Assert.True(Game.Position(corner, "jusedonghua1")[1] > -0.3f, corner);
	}

	static float BallX(string secondSwipes)
	{
		string screen = Game.Play(Game.Mode("GUI_Practice_Btn") + "tap GUI_Pratice_Start_Btn\nwait 0.5\n" + secondSwipes + "wait 0.6\nshow\n").Screen(0);
		return Game.Position(screen, "qiu")[0];
	}

	[Fact]
	public void ABentSwipeCurvesTheBallAndASwipeInFlightNudgesIt()
	{
		float straight = BallX(Game.Kick), bent = BallX("swipe 240 100 240 400 0.3 330 250\n");
		float nudged = BallX(Game.Kick + "swipe 100 500 400 500 0.1\n"), plain = BallX(Game.Kick + "wait 0.1\n");
		Assert.True(Math.Abs(bent - straight) > 0.5f, straight + " " + bent);
		Assert.True(Math.Abs(nudged - plain) > 0.2f, plain + " " + nudged);
	}

	[Fact]
	public void DraggingTheUpperScreenTurnsTheCameraAndTheNextKickLeavesAlongTheNewView()
	{
		string script = Game.Mode("GUI_Practice_Btn") + "tap GUI_Pratice_Start_Btn\nwait 0.5\nshow\nswipe 100 600 300 600 0.3\nwait 0.2\nshow\n" + Game.Kick + "wait 0.5\nshow\n";
		Game game = Game.Play(script);
		float before = Game.Yaw(game.Screen(0)), after = Game.Yaw(game.Screen(1));
		Assert.InRange(after - before, 15f, 25f);
		// Along the camera's yaw, the ball moves sideways by tan(yaw - 180) for each metre forward.
		float[] start = Game.Position(game.Screen(1), "qiu"), flying = Game.Position(game.Screen(2), "qiu");
		float expected = -(float)Math.Tan((after - 180) * Math.PI / 180) * (start[2] - flying[2]);
		Assert.InRange(flying[0] - start[0], expected - 0.3f, expected + 0.3f);
		// A drag that starts in the kick zone kicks and leaves the camera alone.
		Assert.Contains("GAME_STATUS_BALL_FLYING", game.Screen(2));
	}
}
