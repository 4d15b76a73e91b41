using UnityEngine;

// The targets and items on the goal. This game runs inside the test process, through the example's
// own start and script lines, so that the test can put the target or an item where a kicked ball
// is about to cross the goal line, as a player aiming there would. It is the only game in this
// process: the scripts keep static state.
public class TargetTest
{
	const float GOAL_LINE = -44.6f;

	static void Run(string script) { foreach (string line in script.Split('\n')) Program.Run(line); }
	static GameObject Find(string name) => GameObject.Find(name);
	static int Score => DataManger.GetDataManger().theCurrentScore;

	static bool Playing(string clip)
	{
		return Find("Audios").GetComponentsInChildren<AudioSource>().Any(s => s.clip.name == clip && s.isPlaying);
	}

	// Kicks straight and, one physics step before the ball crosses the goal line, puts the target
	// at the given offset from the crossing and the item on it or out of the way. Returns the
	// points the shot scored.
	static int Shot(float targetOffset, bool onItem = false)
	{
		int before = Score;
		Run(Game.Kick);
		Rigidbody ball = Find("qiu").rigidbody;
		for (int frames = 0; ball.transform.position.z + ball.velocity.z * Time.fixedDeltaTime > GOAL_LINE; frames++) {
			Assert.True(frames < 300, "the ball does not reach the goal");
			Program.Run("wait 0.0167");
		}
		Vector3 p = ball.transform.position, v = ball.velocity;
		float t = (p.z - GOAL_LINE) / -v.z;
		Vector3 crossing = new Vector3(p.x + v.x * t, p.y + v.y * t - 4.905f * t * t, GOAL_LINE);
		Find("Target").transform.position = crossing + new Vector3(targetOffset, 0, 0);
		GameObject item = Find("Prop1");
		if (item != null) item.transform.position = onItem ? crossing : crossing + new Vector3(0, 5, 0);
		Run("wait 1");
		return Score - before;
	}

	// Turns the camera by a drag on the upper screen so that a straight kick crosses the goal line
	// at x.
	static void AimAt(float x)
	{
		Transform ball = Find("qiu").transform;
		float yaw = Find("Main Camera").transform.eulerAngles.y;
		float wanted = 180 + Mathf.Rad2Deg * (float)Math.Atan((ball.position.x - x) / (ball.position.z - GOAL_LINE));
		float drag = (wanted - yaw) / 0.1f;
		Run(FormattableString.Invariant($"swipe {240 - drag / 2} 600 {240 + drag / 2} 600 0.3\nwait 0.1"));
	}

	const string NextShot = "wait 3.5";

	[Fact]
	public void TheShotIsTestedWhereItCrossesTheGoal()
	{
		Program.Start(new[] { "--fast", "--data", Game.NewDataFolder("play_game_=0") });
		Run("wait 6.5\ntap GUI_Timed_Btn\nwait 2\ntap GUI_Game_Start_Tips\nwait 2.5");

		// Timed mode, first shots: no type or wall points, so only a ring scores over 250.
		int bullseye = Shot(0);
		Assert.True(bullseye >= 550, bullseye.ToString());
		Assert.True(Playing("Target"));
		Run("wait 2.2");
		Assert.Equal("add_time_3", Find("GUI_AddTime_Tips_Value").guiTexture.texture.name);
		int clock = GameScreenManger.countTime;
		Run("wait 1.1");
		Assert.True(GameScreenManger.countTime >= clock + 2, clock + " " + GameScreenManger.countTime);

		// A shot wide of the target breaks the run of bullseyes: three more are needed.
		Shot(0);
		Run(NextShot);
		int away = Shot(2);
		Assert.True(away <= 300, away.ToString());
		Assert.False(Playing("Target"));
		Run(NextShot);
		Shot(0);
		Run(NextShot);
		Shot(0);
		Assert.False(GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeTargetCenter]);
		Run(NextShot);
		Shot(0);
		Assert.True(GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeTargetCenter]);
		Run(NextShot);

		// Three shots in a row through the fringe of the goal, near a post.
		for (int i = 0; i < 3; i++) {
			Assert.False(GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeShotEdgeArea]);
			AimAt(2.8f);
			Shot(3);
			Run(NextShot);
		}
		Assert.True(GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeShotEdgeArea]);

		// An item the ball crosses is taken and does what its picture shows.
		string kind = Find("Prop1").renderer.material.mainTexture.name;
		int taken = Shot(3, onItem: true);
		Assert.Null(Find("Prop1"));
		Assert.True(Playing("Prop"));
		if (kind == "prop_double_score" || kind == "prop_treble_score") Assert.True(taken >= 400, kind + " " + taken);
		else Assert.True(taken <= 350, kind + " " + taken);
		Run("wait 2.2");
		if (kind == "prop_add_time") Assert.Equal("add_time_5", Find("GUI_AddTime_Tips_Value").guiTexture.texture.name);

		// In a tournament, reaching the score that opens the next match shows the unlock tip.
		Run("wait 60\ntap GUI_Result_Menu_Btn\nwait 2\ntap GUI_Tournament_Btn\nwait 1.5\ntap GUI_Tournament_Play_Btn\nwait 2\ntap GUI_Game_Start_Tips\nwait 2.5");
		for (int shots = 0; Score < 2000; shots++) {
			Assert.True(shots < 5);
			Assert.NotEqual("Unlock the next match!", Find("GUI_Complete_Achivemnet_Tips").guiText.text);
			if (shots > 0) Run(NextShot);
			Shot(0);
		}
		Assert.Equal("Unlock the next match!", Find("GUI_Complete_Achivemnet_Tips").guiText.text);
		// The match won opens the next one.
		for (int i = 0; i < 5 && GameState.getState() != GameState.State.GAME_STAUS_GAME_RESULT; i++) Run(NextShot + "\n" + Game.Kick + "wait 1");
		Run("wait 4");
		Assert.True(Find("GUI_Result_Next_Match_Btn").GetComponent<MyCombinButton>().getEnable());
		Run("tap GUI_Result_Next_Match_Btn\nwait 2.5");
		Assert.Equal(1, DataManger.GetDataManger().getTournamnetLevel());
		Assert.Equal(GameState.State.GAME_STATUS_PREPARE, GameState.getState());
	}
}
