/// <summary>
/// Toggles the sound and music switches in options, then plays target mode with a pause and resume.
/// Each show checks which clips are playing, muted or paused.
/// </summary>
public class SoundTest
{
	[Fact]
	public void TheSoundsPlayPauseAndResumeAndTheSwitchesMuteTheirOwnGroup()
	{
		Game game = Game.Play("wait 6.5\nshow\ntap GUI_Options_Btn\nwait 2.5\ntap GUI_Options_Sound_Btn\nwait 0.1\nshow\ntap GUI_Options_Music_Btn\nwait 0.1\nshow\n"
			+ "tap GUI_Options_Sound_Btn\nwait 0.1\ntap GUI_Options_Return_Btn\nwait 2\n" + Game.Mode("GUI_Target_Btn").Substring("wait 6.5\n".Length)
			+ "wait 2.5\nshow\ntap GUI_Pause\nwait 0.5\nshow\ntap GUI_Continue_Btn\nwait 0.1\n" + Game.Kick + "wait 0.1\nshow\n");
		// The trailing newline requires the bare clip name, with no " (muted)" or " (paused)"
		// after it.
		Assert.Contains("sound  Music_Menu\n", game.Screen(0));
		Assert.Contains("sound  ButtonPress (muted)", game.Screen(1));
		Assert.Contains("sound  Music_Menu\n", game.Screen(1));
		Assert.Contains("sound  Music_Menu (muted)", game.Screen(2));
		Assert.Contains("sound  ButtonPress (muted)", game.Screen(2));
		Assert.DoesNotContain("Music_Menu", game.Screen(3));
		Assert.Contains("sound  Environment (muted)", game.Screen(3));
		Assert.Contains("sound  Environment (paused) (muted)", game.Screen(4));
		Assert.Contains("sound  Environment (muted)", game.Screen(5));
		// After the second sound tap FlickBall plays unmuted, while Environment stays muted.
		Assert.Contains("sound  FlickBall\n", game.Screen(5));
	}
}
