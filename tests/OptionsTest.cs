public class OptionsTest
{
	/// <summary>
	/// 6.5 s brings up the menu, and 2.5 s lets the options screen move in.
	/// </summary>
	const string Options = "wait 6.5\ntap GUI_Options_Btn\nwait 2.5\n";

	[Fact]
	public void TheSwitchesAndTheChosenBallAreSavedAndAResetKeepsOnlyTheSwitches()
	{
		// Saved: target level 7, which unlocks the second ball and not the third.
		string data = Game.NewDataFolder("targrt_level=7");
		Game first = Game.Play(Options + "tap GUI_Options_Music_Btn\nwait 0.5\ntap GUI_Options_Sound_Btn\nwait 0.5\nshow\ntap GUI_Options_SelectBall_Btn\nwait 1\n"
			+ "tap GUI_Show_Select_Third_1\nwait 0.3\nshow\ntap GUI_Show_Select_Second_1\nwait 0.3\nshow\ntap GUI_Select_Ball_Down\nwait 1\nshow\ntap GUI_Select_Ball_Up\nwait 1\nshow\ntap GUI_Select_OK_Btn\nwait 2\nkey Escape\nwait 1.5\nkey Escape\n", data);
		string switches = first.Screen(0), locked = first.Screen(1), chosen = first.Screen(2);
		Assert.Contains("image  GUI_Options_Music_4 music_off", switches);
		Assert.Contains("image  GUI_Options_Sound_4 sound_off", switches);
		Assert.Contains("text   GUI_Select_Ball_UnLock_Tips \"Target Mode Level 11 OR\"", locked);
		Assert.Contains("text   GUI_Select_Ball_UnLock_Tips_Ex \"Timed Mode 15000 points.\"", locked);
		Assert.DoesNotContain("GUI_Select_Ball_UnLock_Tips", chosen);
		// The ball object now wears the second ball's texture.
		Assert.Contains("object qiu at (-0.01, -0.55, -27.18) Ball/zuqiu2", chosen);
		// The pages move the rows up and back down.
		Assert.Contains("image  GUI_Show_Select_First_1 ball_1 [82,422 140x130]", chosen);
		// A page down moves the rows 148 px lower (422 to 570). A page up moves them back.
		Assert.Contains("image  GUI_Show_Select_First_1 ball_1 [82,570 140x130]", first.Screen(3));
		Assert.Contains("image  GUI_Show_Select_First_1 ball_1 [82,422 140x130]", first.Screen(4));

		// Reset is refused once with No, then confirmed with Yes.
		Game second = Game.Play(Options + "show\ntap GUI_Options_Reset_Btn\nwait 0.3\nshow\ntap GUI_Reset_No_Btn\nwait 0.3\ntap GUI_Options_Reset_Btn\nwait 0.3\ntap GUI_Reset_Yes_Btn\nwait 0.3\nshow\n", data);
		// A new run starts with the saved ball and the music muted.
		Assert.Contains("Ball/zuqiu2", second.Screen(0));
		Assert.Contains("sound  Music_Menu (muted)", second.Screen(0));
		Assert.Contains("text   GUI_Reset_Tips_Text \"Reset all data?\"", second.Screen(1));
		Assert.Contains("Ball/zuqiu1", second.Screen(2));
		Assert.DoesNotContain("GUI_Reset_Tips_Text", second.Screen(2));
		// The switches survive the reset, while the level and the chosen ball are removed.
		Assert.Equal("0", Game.Saved(data, "game_music"));
		Assert.Equal("0", Game.Saved(data, "game_sound"));
		Assert.Null(Game.Saved(data, "targrt_level"));
		Assert.Null(Game.Saved(data, "select_texture"));
	}
}
