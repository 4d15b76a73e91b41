/// <summary>
/// Checks that no mode button shows at 4.5 s and menu music plays by 5.5 s. A Target tap at 5.5 s
/// changes no state; one 2 s later picks MODE_PROP and opens help.
/// </summary>
public class StartTest
{
	[Fact]
	public void TheStartWaitEndsInTheMenuWithItsMusicAndTheModesAnswerOnceItHasMovedIn()
	{
		Game game = Game.Play("wait 4.5\nshow\nwait 1\nshow\ntap GUI_Target_Btn\nwait 1.5\nshow\nwait 0.5\ntap GUI_Target_Btn\nwait 1.5\n");
		Assert.DoesNotContain("GUI_Target_Btn", game.Screen(0));
		Assert.Contains("sound  Music_Menu", game.Screen(1));
		Assert.Equal("GameState GAME_STAUS_SHOW_MENU", game.Changes[0]);
		Assert.Equal(new[] { "GameState GAME_STAUS_SHOW_MENU", "GameMode MODE_PROP", "GameState GAME_STATUS_GAME_HELP" }, game.Changes.Take(3));
		Assert.Contains("image  GUI_Target_Btn", game.Screen(2));
	}
}
