// The scene the scripts expect, built in code as the Unity editor would have saved it: every object
// they find by name or receive in an inspector field, with the components they use, the pitch's
// geometry, blank placeholder art, and the animation clips whose events call the scripts' relays.
// Screen rectangles are laid out for 480x800; ImageScale and FontSelect scale them to the screen.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the whole scene in code. Build first creates the objects the other steps reference (Init,
/// GUI_Manger with its GameScreenManger, Audios) and loads the digit textures, then calls the
/// Build* steps in a fixed order. Each step creates named objects through the small helpers and
/// hands them to GameScreenManger fields or to other components. Clip, On, Move, Popup and Slides
/// attach animation clips, their events and their position curves. The order matters: several steps
/// look up objects made earlier with GameObject.Find, and Number reads the digits array, so Build
/// must fill digits before any step runs.
/// </summary>
static class Scene
{
	// The pitch: the top of the ground, the goal's mouth and the goal line.
	const float GROUND = -0.6554f, GOAL_WIDTH = 7f, GOAL_HEIGHT = 2.2f, GOAL_LINE_Z = -44.6f, BALL_SIZE = 0.22f;

	/// <summary>
	/// One array holds all four fonts, and Text hands this same array instance to every FontSelect
	/// it creates, so changing an element here changes it for every text.
	/// </summary>
	static readonly Font[] fonts = { new Font("font_mini"), new Font("font_small"), new Font("font_middle"), new Font("font_large") };
	/// <summary>
	/// A cache keyed by texture name, so every request for the same name returns the same
	/// Texture2D. Button, for example, asks for Tex(name) once through Image and once for
	/// normalTexture, and both get one object.
	/// </summary>
	static readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
	/// <summary>
	/// Holds 11 textures: indices 0 to 9 come from Resources Digit/0 to Digit/9, and index 10 is
	/// the separator. Number and the score bar copy this reference, so Build fills it before any
	/// step that shows numbers.
	/// </summary>
	static Texture[] digits;

	static Texture2D Tex(string name)
	{
		Texture2D t;
		// On the first request for a name it makes a blank 64x64 texture carrying that name and
		// stores it, so later changes to the texture, such as the dot sizes in BuildTournament,
		// are seen by every holder of that name.
		if (!textures.TryGetValue(name, out t)) textures[name] = t = new Texture2D(64, 64) { name = name };
		return t;
	}

	/// <summary>
	/// The direct cast throws InvalidCastException if the loaded asset is not a Texture2D. A null
	/// result passes through the cast as null.
	/// </summary>
	static Texture2D Res(string path) { return (Texture2D)Resources.Load(path); }

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var o = new GameObject(name);
		// The parent is set before the local position, because Unity keeps the world position when
		// the parent changes. Setting the position first would shift it once parented. For a root
		// object the local and world positions are the same.
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	// An image laid out in 480x800 pixels; a null texture draws nothing.
	static GameObject Image(string name, GameObject parent, float x, float y, float w, float h, string texture)
	{
		var o = Obj(name, parent);
		var g = o.AddComponent<GUITexture>();
		// The inset is in the 480x800 layout. For example, a (40, 660, 400, 120) rect starts 40 px
		// from the left and 660 px up from the bottom.
		g.pixelInset = new Rect(x, y, w, h);
		if (texture != null) g.texture = Tex(texture);
		// ImageScale is added only after the inset is set, so the inset it finds is the 480x800
		// one.
		o.AddComponent<ImageScale>();
		return o;
	}

	/// <summary>
	/// The object's name is also the key of its texture, so a button named GUI_Pause draws
	/// Tex("GUI_Pause"). T must declare a public instance field named normalTexture. If it has
	/// none, GetField returns null and the SetValue call throws.
	/// </summary>
	static T Button<T>(string name, GameObject parent, float x, float y, float w, float h) where T : MonoBehaviour, new()
	{
		var o = Image(name, parent, x, y, w, h, name);
		T b = o.AddComponent<T>();
		typeof(T).GetField("normalTexture").SetValue(b, Tex(name));
		return b;
	}

	// A combined button sits in a group of its own, which its tint spreads over.
	static MyCombinButton Combin(string group, GameObject parent, string name, float x, float y, float w, float h)
	{
		// The group object is created under parent, and the button is created inside it. Callers
		// that need the group later find it by the group name, as with GUI_SelectLevel or
		// GUI_Result_Menu, and get the group rather than the button.
		return Button<MyCombinButton>(name, Obj(group, parent), x, y, w, h);
	}

	// A text anchored at a viewport position relative to its parent.
	static GameObject Text(string name, GameObject parent, float x, float y, string text)
	{
		var o = Obj(name, parent, x, y);
		// A null text leaves the GUIText empty, for texts the game fills in later.
		o.AddComponent<GUIText>().text = text;
		o.AddComponent<FontSelect>().fonts = fonts;
		return o;
	}

	static ShowNum Number(string name, GameObject parent, float x, float y, float w, float h, bool comma)
	{
		// ShowNum goes on a bare object with no GUITexture. The inset places the first digit in
		// 480x800 pixels, with 2 px between digits. When comma is true, isAddComma is set on the
		// ShowNum.
		var n = Obj(name, parent).AddComponent<ShowNum>();
		n.numberTextures = digits;
		n.pixelInset = new Rect(x, y, w, h);
		n.space = 2;
		n.isAddComma = comma;
		return n;
	}

	static AnimationClip Clip(GameObject o, string name, float length, bool isDefault = false)
	{
		// Every clip on one object shares a single Animation component, created on the first call.
		// Only a clip added with isDefault becomes that component's default clip.
		Animation a = o.animation ?? o.AddComponent<Animation>();
		// Only the length is set, so a clip without Move or On has no curves and no events and
		// just runs for that time.
		var c = new AnimationClip { length = length };
		a.AddClip(c, name);
		if (isDefault) a.clip = c;
		return c;
	}

	static AnimationClip On(this AnimationClip c, float time, string function)
	{
		// The event calls the named function at the given time, and the same clip is returned so
		// calls chain. ReadyGo3, for instance, gets Clock at 0, 1 and 2 seconds, three calls over
		// its 2 seconds.
		c.AddEvent(new AnimationEvent { time = time, functionName = function });
		return c;
	}

	static AnimationClip Move(this AnimationClip c, string axis, float from, float to)
	{
		// Two keys set one local position axis: from at time 0 and to at the clip's end. Passing
		// the same value twice, as Popup does, holds that axis fixed for the whole clip.
		c.SetCurve("", typeof(Transform), "localPosition." + axis, new AnimationCurve(new Keyframe(0, from), new Keyframe(c.length, to)));
		return c;
	}

	// A pop-up waits off screen, shows at (x, y) while its clip plays, and AnimEndTransPosition puts
	// it back when the clip ends.
	static AnimationClip Popup(GameObject o, string clip, float length, bool isDefault, float x, float y, params string[] endEvents)
	{
		// The check means an object that gets several pop-up clips, such as GUI_Show_Score_Anim
		// with two, ends up with one AnimEndTransPosition.
		if (!o.GetComponent<AnimEndTransPosition>()) o.AddComponent<AnimEndTransPosition>();
		// The resting place is y = -10, off screen, and the clip's held position takes over only
		// while it plays.
		o.transform.localPosition = new Vector3(0, -10, 0);
		// Both axes are held at (x, y) for the clip's whole length. GUI_Result_Anim, for example,
		// sits at (0.26, 0.6) for 1.5 s.
		AnimationClip c = Clip(o, clip, length, isDefault).Move("x", x, x).Move("y", y, y);
		// The caller's end events are added first and "end" last, all at the clip's final time, so
		// with "EndTime" the clip carries EndTime then end at 1.5 s.
		foreach (string e in endEvents) c.On(length, e);
		return c.On(length, "end");
	}

	// Slides a panel in from or out to the left of the screen.
	static void Slides(GameObject panel, float length, string[] moveIn, string[] moveOut)
	{
		// Each name gets its own clip of the same length. The move-in clips run x from -1 to 0 and
		// the move-out clips run it back from 0 to -1.
		foreach (string name in moveIn) Clip(panel, name, length).Move("x", -1, 0);
		foreach (string name in moveOut) Clip(panel, name, length).Move("x", 0, -1);
	}

	internal static void Build()
	{
		// The digits are filled here, before any Build* step, because Number and ShowSocreBarNum
		// copy this array reference.
		digits = new Texture[11];
		for (int i = 0; i < 10; i++) digits[i] = Res("Digit/" + i);
		digits[10] = Tex("digit_separator");

		// Init wakes first, so the screen scale is ready for the others.
		Init init = Obj("Init").AddComponent<Init>();
		// GUI_Manger is created before the build steps because every one of them writes its
		// objects into this GameScreenManger.
		GameScreenManger gsm = Obj("GUI_Manger").AddComponent<GameScreenManger>();
		Audios audios = Obj("Audios").AddComponent<Audios>();
		// The array has 15 slots, indexed by each AUDIO_NAME value. An enum value of 15 or more
		// would throw IndexOutOfRangeException here.
		audios.clips = new AudioClip[15];
		foreach (AUDIO_NAME a in Enum.GetValues(typeof(AUDIO_NAME)))
			audios.clips[(int)a] = new AudioClip(a.ToString(), a == AUDIO_NAME.Music_Menu || a == AUDIO_NAME.Environment ? 60f : 1f);

		// BuildPitch must come before BuildGame, which finds PeopleWall by name, and BuildOptions
		// must come before the loop below, which reads select_ball_btn.
		BuildPitch(init, gsm);
		BuildMenu(gsm);
		BuildGame(gsm);
		BuildPopups(gsm);
		BuildResult(gsm);
		BuildOptions(gsm);
		BuildRecords(gsm);
		BuildTournament(gsm);
		BuildHelp(gsm);
		// The lookup runs after every step, and it finds the object built in BuildPitch. Each ball
		// button in the picker then receives that same object.
		gsm.Ball = GameObject.Find("qiu");
		foreach (MySelectButton cell in gsm.select_ball_btn) cell.qiu = gsm.Ball;
	}

	static void BuildPitch(Init init, GameScreenManger gsm)
	{
		// Player is told where the ground is, using the same GROUND value that places the ball,
		// shadow and goal below.
		Player.groundHeight = GROUND;
		var camera = Obj("Main Camera", null, 0.00383177f, 0.617f, -26.15563f);
		// A yaw of 180 turns the camera's forward direction from +z to -z, toward the goal near z
		// = -44.6. The 15 degrees tilt it downward.
		camera.transform.rotation = Quaternion.Euler(15, 180, 0);
		camera.AddComponent<Camera>();
		// Camera is the default clip and Camera2 is not. Both last 3 s and have no curves or
		// events.
		Clip(camera, "Camera", 3f, true);
		Clip(camera, "Camera2", 3f);
		init.theCameraControl = camera.AddComponent<CameraControl>();

		// The goal's centre sits half its height above the ground: -0.6554 + 1.1 = 0.4446. Its z
		// is -44.6 + 1 = -43.6, one unit from the goal line toward the camera.
		var goal = Obj("qiumen", null, 0, GROUND + GOAL_HEIGHT * 0.5f, GOAL_LINE_Z + 1f);
		// FootballControl reads the goal's size from its mesh, in the model's units.
		goal.AddComponent<MeshFilter>().mesh = new Mesh { bounds = new Bounds(Vector3.zero, new Vector3(GOAL_WIDTH / 0.012f, GOAL_HEIGHT / 0.013f, 1f / 0.012f)) };
		goal.AddComponent<Renderer>().material.mainTexture = Tex("goal");

		var keeper = Obj("jusedonghua1", null, 0, -0.5082374f, -43.4f);
		keeper.AddComponent<Animation>();
		keeper.AddComponent<Renderer>().material.mainTexture = Tex("keeper");

		// The ball's centre is half its size above the ground: -0.6554 + 0.11 = -0.5454, so it
		// rests on the ground about one unit in front of the camera in z.
		var ball = Obj("qiu", null, -0.00677f, GROUND + BALL_SIZE * 0.5f, -27.1768f);
		ball.AddComponent<Rigidbody>().mass = 0.5f;
		// The collider and the mesh bounds are the same 0.22 cube, so both match BALL_SIZE.
		ball.AddComponent<Collider>().size = new Vector3(BALL_SIZE, BALL_SIZE, BALL_SIZE);
		ball.AddComponent<MeshFilter>().mesh = new Mesh { bounds = new Bounds(Vector3.zero, new Vector3(BALL_SIZE, BALL_SIZE, BALL_SIZE)) };
		ball.AddComponent<Renderer>();
		ball.AddComponent<TrailRenderer>();
		ball.AddComponent<RollABall>();
		// The shadow copies the ball's x and z at build time and sits 0.001 above the ground.
		var shadow = Obj("BallShadow", null, ball.transform.position.x, GROUND + 0.001f, ball.transform.position.z);
		shadow.AddComponent<Renderer>().material.mainTexture = Tex("shadow");
		init.theBallShadow = shadow.AddComponent<BallShadow>();

		var smoke = Obj("DetailSmoke");
		smoke.AddComponent<ParticleEmitter>();
		// The marker starts at y = -10, out of view, with ColidePeople as its default clip.
		var hitMarker = Obj("GUI_Show_Colide_People", null, 0, -10, 0);
		hitMarker.AddComponent<Renderer>().material.mainTexture = Tex("hit_marker");
		Clip(hitMarker, "ColidePeople", 1f, true);

		FootballControl football = ball.AddComponent<FootballControl>();
		// ballDoor and qiumen both get the goal, and ball and theBall both get the ball, so each
		// pair holds one object under two fields.
		football.ballDoor = goal;
		football.qiumen = goal;
		football.ball = ball;
		football.theBall = ball;
		football.ballShadow = shadow;
		football.DetailSmoke = smoke;
		football.gui_Show_Colide_People = hitMarker;
		football.jusedonghua1 = keeper;
		football.keeperAnimation = keeper.animation;
		init.theFootballControl = football;

		// Six defenders, Keep1 to Keep6, all start at the same point at z = -35, each with its own
		// Animation.
		for (int i = 1; i <= 6; i++) {
			var defender = Obj("Keep" + i, null, 0, -0.446f, -35f);
			defender.AddComponent<Animation>();
			defender.AddComponent<Renderer>().material.mainTexture = Tex("defender");
		}
		// PeopleWall is created here because BuildGame later finds it by name to hand it the
		// shuffle button.
		init.thePeopleWallControl = Obj("PeopleWall").AddComponent<PeopleWallControl>();

		TestTarget target = Obj("TestTarget").AddComponent<TestTarget>();
		target.doorArea = Obj("GoalMouth", null, 0, GROUND + GOAL_HEIGHT * 0.5f, GOAL_LINE_Z);
		// The goal-mouth collider is exactly 7 by 2.2, centred at the same height as the goal but
		// on the goal line itself, with a depth of 0.1.
		target.doorArea.AddComponent<Collider>().size = new Vector3(GOAL_WIDTH, GOAL_HEIGHT, 0.1f);
		target.target = Obj("Target", null, 0, 0, GOAL_LINE_Z);
		target.target.AddComponent<Renderer>().material.mainTexture = Tex("target");
		target.props = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			// Prop1 and Prop2 sit on the goal line at height 0. Each gets a Renderer but no
			// texture here.
			target.props[i] = Obj("Prop" + (i + 1), null, 0, 0, GOAL_LINE_Z);
			target.props[i].AddComponent<Renderer>();
		}
		// Six slots are indexed by AddScorePropType value, so an enum value of 6 or more would
		// throw. Each texture is named from the value's name in lower case, read with the
		// invariant culture.
		target.propTextures = new Texture[6];
		foreach (DataManger.AddScorePropType p in Enum.GetValues(typeof(DataManger.AddScorePropType)))
			target.propTextures[(int)p] = Tex("prop_" + p.ToString().ToLowerInvariant());
		init.theTestTarget = target;

		var touchLine = Obj("TouchLine");
		touchLine.AddComponent<LineRenderer>();
		touchLine.AddComponent<TouchLineRender>();
		var flyingLine = Obj("FlyingTouchLine");
		flyingLine.AddComponent<LineRenderer>();
		flyingLine.AddComponent<FlyingTouchLineRender>();
		init.theGameScreenManger = gsm;
	}

	static void BuildMenu(GameScreenManger gsm)
	{
		var menu = Obj("GUI_Interface");
		Image("GUI_Title", menu, 40, 660, 400, 120, "title");
		string[] panels = { "GUI_Target", "GUI_Timed", "GUI_Practice", "GUI_2Player", "GUI_Tournament" };
		string[] clips = { "Target", "Timed", "Practice", "2Player", "Tournament" };
		var buttons = new MyCombinButton[5];
		for (int i = 0; i < 5; i++) {
			var panel = Obj(panels[i], menu);
			// Each panel gets one move-in and one move-out clip named from the list, for example
			// TargetMoveIn and TargetMoveOut, each 1.2 s long.
			Slides(panel, 1.2f, new[] { clips[i] + "MoveIn" }, new[] { clips[i] + "MoveOut" });
			// The five mode buttons stack downward 90 px apart: their y values are 560, 470, 380,
			// 290 and 200, each 80 px tall.
			buttons[i] = Button<MyCombinButton>(panels[i] + "_Btn", panel, 40, 560 - 90 * i, 400, 80);
		}
		gsm.target_Button = buttons[0];
		gsm.timed_Button = buttons[1];
		gsm.practice_Button = buttons[2];
		gsm.two_Player_Button = buttons[3];
		gsm.tournament_Button = buttons[4];
		// The lookup finds the tournament panel built in the loop above, not its button.
		gsm.gui_Tournament = GameObject.Find("GUI_Tournament");
		gsm.help_btn = Button<MyButton>("GUI_Help_Btn", menu, 20, 40, 100, 80);
		gsm.achievemnet_Button = Button<MyButton>("GUI_Achievement_Btn", menu, 130, 40, 100, 80);
		gsm.options_Button = Button<MyButton>("GUI_Options_Btn", menu, 240, 40, 100, 80);
		gsm.platform_Button = Button<MyButton>("GUI_Platform_Btn", menu, 350, 40, 110, 80);
		gsm.moreGame_Button = Button<MyButton>("GUI_More_Games_Btn", menu, 350, 130, 110, 50);
	}

	static void BuildGame(GameScreenManger gsm)
	{
		var game = Obj("GUI_GameIng");
		// The game shows the pause button by activating GUI_Pause alone.
		gsm.pause_Button = Button<MyButton>("GUI_Pause", game, 10, 730, 60, 60);

		var score = Image("GUI_Text_Socre", game, 90, 700, 80, 28, "score_label");
		// The number is a child of the score label, but its inset is still in absolute 480x800
		// pixels, starting at x = 175.
		Number("GUI_Score_Num", score, 175, 700, 18, 28, true);
		var best = Image("GUI_Text_Time_High_Score", game, 90, 680, 80, 28, "best_label");
		Number("GUI_Time_High_num", best, 380, 680, 18, 28, true);
		Number("GUI_Time", game, 240, 640, 24, 40, false);
		gsm.skip_btn = Button<MyButton>("GUI_Skip", game, 410, 730, 60, 60);
		gsm.gui_Skip_Btn = gsm.skip_btn.gameObject;

		// The count-down image starts with no texture and its GUITexture disabled, and
		// GuiCountDown gets the four textures it can show.
		var countDown = Image("GUI_Count_Down", game, 83, 380, 314, 78, null);
		countDown.guiTexture.enabled = false;
		GuiCountDown readyGo = countDown.AddComponent<GuiCountDown>();
		readyGo.texture3 = Tex("count_3");
		readyGo.texture2 = Tex("count_2");
		readyGo.texture1 = Tex("ready");
		readyGo.textureGo = Tex("go");
		// ReadyGo3 is not the default clip, and its three Clock events fall at 0, 1 and 2 seconds.
		Clip(countDown, "ReadyGo3", 2f).On(0, "Clock").On(1f, "Clock").On(2f, "Clock");

		gsm.gui_AddTime_Tips = Obj("GUI_AddTime_Tips", game);
		gsm.gui_AddTime_Tips_Flag = Image("GUI_AddTime_Tips_Flag", gsm.gui_AddTime_Tips, 300, 640, 24, 40, "plus_seconds");
		gsm.gui_AddTime_Tips_Value = Image("GUI_AddTime_Tips_Value", gsm.gui_AddTime_Tips, 326, 640, 24, 40, null);
		// The pop-up clip goes on the group, so the flag and value images move with it. While
		// AddTimeTips plays, the group is held at (0, 0), where their pixel insets apply as laid
		// out.
		Popup(gsm.gui_AddTime_Tips, "AddTimeTips", 1f, true, 0, 0);
		gsm.twoTexture = Tex("add_time_2");
		gsm.threeTexture = Tex("add_time_3");
		gsm.fiveTexture = Tex("add_time_5");
		gsm.sevenTexture = Tex("add_time_7");
		gsm.eightTexture = Tex("add_time_8");

		// The energy bar is placed by its position: AdjustSlideBar rewrites the slide's inset.
		var bar = Obj("GUI_Prop_Bar", game);
		Image("GUI_Prop_Score", bar, 180, 760, 70, 20, "energy_label");
		// The back and the slide share the same local position and the same 200x20 inset, so the
		// slide covers the back exactly.
		Image("GUI_Prop_Bar_Back", bar, 0, 0, 200, 20, "energy_back").transform.localPosition = new Vector3(0.54f, 0.95f, 0);
		var slide = Image("GUI_Prop_Bar_Slide", bar, 0, 0, 200, 20, "energy");
		slide.transform.localPosition = new Vector3(0.54f, 0.95f, 0);
		Clip(slide, "SlideAnim", 0.5f, true);
		var level = Obj("GUI_Level", game);
		Image("GUI_Level_Label", level, 10, 640, 70, 28, "level_label");
		Number("GUI_Level_Num", level, 85, 640, 18, 28, false);
		Number("GUI_Practice_Rcord", game, 240, 740, 20, 30, false);

		gsm.gui_Suffle_Btn = Obj("GUI_Suffle_Btn", game);
		gsm.suffle_Button = Button<MyButton>("GUI_Suffle", gsm.gui_Suffle_Btn, 410, 730, 60, 60);
		gsm.select_num_btn = Button<MyCombinButton>("GUI_Select_Num_Btn", gsm.gui_Suffle_Btn, 410, 660, 60, 60);
		gsm.gui_Selcet_Num = Number("GUI_Selcet_Num", gsm.gui_Suffle_Btn, 430, 675, 20, 30, false).gameObject;
		// This needs PeopleWall from BuildPitch, and it gives PeopleWallControl the same button
		// object that gsm holds.
		GameObject.Find("PeopleWall").GetComponent<PeopleWallControl>().suffle_Button = gsm.suffle_Button;

		gsm.gui_Remain_Shots = Obj("GUI_Remain_Shots", game);
		Image("GUI_Remain_Shots_Label", gsm.gui_Remain_Shots, 280, 640, 100, 28, "shots_left_label");
		Number("GUI_Remain_Shots_Num", gsm.gui_Remain_Shots, 385, 640, 18, 28, false);
		gsm.gui_Player_One_score = Number("GUI_Player_One_Score_Num", game, 100, 740, 20, 30, false).gameObject;
		gsm.gui_Player_Two_score = Number("GUI_Player_Two_num", game, 360, 740, 20, 30, false).gameObject;

		// The pause menu and the practice mode's defender chooser.
		Image("GUI_Backgroud", game, 0, 0, 480, 800, "pause_background");
		var chooser = Obj("GUI_ChoseDefender", game, 0, 0.38f);
		Text("GUI_ChoseDefender_Title", chooser, 0.5f, 0.14f, "Number of defenders");
		foreach (string d in new[] { "GUI_Digit_Left", "GUI_Digit_Selected", "GUI_Digit_Right" }) {
			// The three digit images sit 80 px apart, at x = 130, 210 and 290.
			float x = d == "GUI_Digit_Left" ? 130 : (d == "GUI_Digit_Selected" ? 210 : 290);
			var digit = Image(d, chooser, x, 0, 60, 80, null);
			var words = digit.AddComponent<WordAnimation>();
			words.NumberTexture = new Texture2D[7];
			// Each of the three digits gets its own seven-slot array of digits 0 to 6. The cast
			// holds because those entries come from Res.
			for (int i = 0; i < 7; i++) words.NumberTexture[i] = (Texture2D)digits[i];
		}
		// The selected digit gets two clips and each side digit gets one. Every clip calls
		// startAnimation at 0 and endAnimation at 0.5 s. The lookups find the images made in the
		// loop above.
		foreach (string c in new[] { "RightLeft11", "LeftRight11" }) Clip(GameObject.Find("GUI_Digit_Selected"), c, 0.5f).On(0, "startAnimation").On(0.5f, "endAnimation");
		Clip(GameObject.Find("GUI_Digit_Left"), "RightLeft22", 0.5f).On(0, "startAnimation").On(0.5f, "endAnimation");
		Clip(GameObject.Find("GUI_Digit_Right"), "LeftRight22", 0.5f).On(0, "startAnimation").On(0.5f, "endAnimation");
		gsm.chose_Left_Button = Button<MyButton>("GUI_Chose_Left_Btn", chooser, 40, 10, 60, 60);
		gsm.chose_Right_Button = Button<MyButton>("GUI_Chose_Right_Btn", chooser, 380, 10, 60, 60);
		// Each of these buttons sits in its own group. The pause-menu buttons stack 80 px apart,
		// at y = 550, 470, 390 and 310.
		gsm.pratice_start_Button = Combin("GUI_Pratice_Button", game, "GUI_Pratice_Start_Btn", 165, 200, 150, 60);
		gsm.continue_Button = Combin("GUI_Continue", game, "GUI_Continue_Btn", 140, 550, 200, 60);
		gsm.retry_Button = Combin("GUI_Retry", game, "GUI_Retry_Btn", 140, 470, 200, 60);
		gsm.menu_Button = Combin("GUI_Menu", game, "GUI_Menu_Btn", 140, 390, 200, 60);
		gsm.select_level_Button = Combin("GUI_SelectLevel", game, "GUI_SelectLevel_Btn", 140, 310, 200, 60);
		// The lookup finds the group made by Combin, so gsm holds the group here and the button in
		// select_level_Button.
		gsm.gui_SelectLevel_Button = GameObject.Find("GUI_SelectLevel");

		gsm.gui_Help_Text_Tips = Text("GUI_Help_Text_Tips", game, 0.5f, 0.5f, null);
		gsm.gui_Help_Text_Tips_Ex = Text("GUI_Help_Text_Tips_Ex", game, 0.5f, 0.46f, null);

		// The two-player mode's match length and turn banners.
		gsm.gui_Two_Player_Select = Obj("GUI_Two_Player_Select", game);
		Text("GUI_Two_Player_Select_Title", gsm.gui_Two_Player_Select, 0.5f, 0.7f, "Match length");
		gsm.two_Player_45_btn = Button<MyCombinButton>("GUI_Two_Player_45_Btn", gsm.gui_Two_Player_Select, 60, 440, 160, 80);
		gsm.two_Player_120_btn = Button<MyCombinButton>("GUI_Two_Player_120_Btn", gsm.gui_Two_Player_Select, 260, 440, 160, 80);
		gsm.two_Player_Play = Button<MyCombinButton>("GUI_Two_Player_Play_Btn", gsm.gui_Two_Player_Select, 140, 300, 200, 70);
		// The 45 and 120 tips share the same viewport position, (0.5, 0.5).
		gsm.gui_Two_Player_Select_45_Tips = Text("GUI_Two_Player_Select_45_Tips", gsm.gui_Two_Player_Select, 0.5f, 0.5f, "First to 45 points");
		gsm.gui_Two_Player_Select_120_Tips = Text("GUI_Two_Player_Select_120_Tips", gsm.gui_Two_Player_Select, 0.5f, 0.5f, "First to 120 points");
		gsm.gui_Two_Player_Turn_Anim = Obj("GUI_Two_Player_Turn_Anim", game);
		gsm.gui_Two_Player_Turn_Anim.AddComponent<TwoPlayerTurnAnim>();
		gsm.gui_Two_Player_Turn_2 = Image("GUI_Two_Player_Turn_2", gsm.gui_Two_Player_Turn_Anim, 90, 420, 300, 60, null);
		// The pop-up clip goes on the group, so GUI_Two_Player_Turn_2 moves with it. TwoPlayerTurn
		// is the group's default clip.
		Popup(gsm.gui_Two_Player_Turn_Anim, "TwoPlayerTurn", 1.5f, true, 0, 0);
		// Index 0 is player_1's texture and index 1 is player_2's.
		gsm.TurnNameTextur = new[] { Tex("player_1"), Tex("player_2") };
		gsm.gui_Two_Player_GamePoint_Anim = Image("GUI_Two_Player_GamePoint_Anim", game, 90, 500, 300, 60, "game_point");
		Popup(gsm.gui_Two_Player_GamePoint_Anim, "GamePoint", 2f, true, 0, 0);

		// The target mode's level screen.
		gsm.gui_Target_Level_Show = Obj("GUI_Target_Level_Show", game);
		Text("GUI_Target_Level_Show_Title", gsm.gui_Target_Level_Show, 0.5f, 0.8f, "Level complete");
		Text("GUI_Target_Level_Show_Score_Label", gsm.gui_Target_Level_Show, 0.2f, 0.65f, "Level score");
		// The three level-screen numbers share x = 420 and step down 60 px, at 500, 440 and 380,
		// beside their labels.
		gsm.gui_Target_Level_Show_Score_Num = Number("GUI_Target_Level_Show_Score_Num", gsm.gui_Target_Level_Show, 420, 500, 20, 30, true).gameObject;
		Text("GUI_Target_Level_Show_Energy_Label", gsm.gui_Target_Level_Show, 0.2f, 0.57f, "Energy left %");
		gsm.gui_Target_Level_Show_Energy_Num = Number("GUI_Target_Level_Show_Energy_Num", gsm.gui_Target_Level_Show, 420, 440, 20, 30, false).gameObject;
		Text("GUI_Target_Level_Show_Shot_Label", gsm.gui_Target_Level_Show, 0.2f, 0.49f, "Total");
		gsm.gui_Target_Level_Show_Shot_Num = Number("GUI_Target_Level_Show_Shot_Num", gsm.gui_Target_Level_Show, 420, 380, 20, 30, true).gameObject;
		gsm.show_level_next = Button<MyCombinButton>("GUI_Level_Next_Btn", gsm.gui_Target_Level_Show, 165, 200, 150, 60);
	}

	// Pop-ups that play in and out of play; DataManger finds them by name.
	static void BuildPopups(GameScreenManger gsm)
	{
		var result = Image("GUI_Result_Anim", null, 0, 0, 226, 50, null);
		// This is the only pop-up held at a position other than (0, 0), and its clip is not the
		// default.
		Popup(result, "ResultAnmination1", 1.5f, false, 0.26f, 0.6f);
		var newScore = Image("GUI_New_Score_Anim", null, 140, 560, 200, 40, "new_record");
		Popup(newScore, "NewScoreAnim", 1.5f, true, 0, 0);

		var score = Image("GUI_Show_Score_Anim", null, 150, 500, 40, 36, "plus");
		score.AddComponent<ShowScoreAnim>();
		string[] places = { "x1", "x10", "x100", "x1000" };
		// The four place images sit 26 px apart after the plus sign, at x = 192, 218, 244 and 270.
		for (int i = 0; i < 4; i++) Image("GUI_Show_Score_Anim_" + places[i], score, 192 + 26 * i, 500, 24, 36, null);
		// Both clips go on the same object. showScoreAnim ends with EndTime then end, and
		// showScoreAnim1 ends with EndProp then end.
		Popup(score, "showScoreAnim", 1.5f, false, 0, 0, "EndTime");
		Popup(score, "showScoreAnim1", 1.5f, false, 0, 0, "EndProp");

		var level = Image("GUI_Show_Level_Anim", null, 150, 420, 100, 40, "level_label");
		level.AddComponent<ShowLevelAnim>();
		// Three place images follow the level label, at x = 256, 282 and 308.
		for (int i = 0; i < 3; i++) Image("GUI_Show_Level_Anim_" + places[i], level, 256 + 26 * i, 420, 24, 40, null);
		Popup(level, "ShowLevelAnim", 2f, true, 0, 0, "End");

		var twoPlayer = Image("GUI_Show_Two_Player_Anim", null, 150, 500, 40, 36, "plus");
		twoPlayer.AddComponent<ShowTwoPlayerAnim>();
		for (int i = 0; i < 3; i++) Image("GUI_Two_Player_Anim_" + places[i], twoPlayer, 192 + 26 * i, 500, 24, 36, null);
		Popup(twoPlayer, "ShowTwoPlayerAnim1", 1.5f, false, 0, 0, "End");
		Popup(twoPlayer, "ShowTwoPlayerAnim2", 1.5f, false, 0, 0, "End");

		var achievement = Image("GUI_Complet_Achivemnet", null, 40, 600, 400, 90, "achievement");
		achievement.AddComponent<ShowAchivemnetAnim>();
		Text("GUI_Complete_Achivemnet_Tips", achievement, 0.5f, 0.78f, null);
		AnimationClip c = Popup(achievement, "CompleteAchivement", 2.5f, false, 0, 0, "End");
		// The clip already ends with End and end at 2.5 s. Show is added at time 0.
		c.On(0, "Show");
	}

	static void BuildResult(GameScreenManger gsm)
	{
		var result = Obj("GUI_GameResult");
		Image("GUI_Result_Title_2", result, 90, 640, 300, 100, null);
		Image("GUI_Result_Title_3", result, 140, 590, 200, 40, null);
		gsm.gui_Result_Score = Obj("GUI_Result_Score", result);
		Text("GUI_Result_Score_Label", gsm.gui_Result_Score, 0.5f, 0.7f, "Score");
		Number("GUI_Result_Score_3", gsm.gui_Result_Score, 240, 500, 24, 36, true);
		gsm.gui_Result_Hight_Score = Obj("GUI_Result_Hight_Score", result);
		Text("GUI_Result_High_Score_Label", gsm.gui_Result_Hight_Score, 0.5f, 0.6f, "Best");
		Number("GUI_Result_High_Score_3", gsm.gui_Result_Hight_Score, 240, 420, 24, 36, true);
		gsm.gui_ResShow_Level = Obj("GUI_ResShow_Level", result);
		Text("GUI_ResShow_Level_Label", gsm.gui_ResShow_Level, 0.3f, 0.5f, "Level");
		gsm.gui_ResShow_Level_Num = Number("GUI_ResShow_Level_Num", gsm.gui_ResShow_Level, 260, 380, 24, 36, false).gameObject;
		gsm.gui_Two_Player_Result = Obj("GUI_Two_Player_Result", result);
		gsm.gui_Two_Player_Result_3 = Number("GUI_Two_Player_Result_3", gsm.gui_Two_Player_Result, 60, 460, 24, 36, false).gameObject;
		gsm.gui_Two_Player_Result_4 = Number("GUI_Two_Player_Result_4", gsm.gui_Two_Player_Result, 396, 460, 24, 36, false).gameObject;
		Text("GUI_Two_Player_Result_Wins", gsm.gui_Two_Player_Result, 0.5f, 0.45f, "wins");
		gsm.gui_Two_Player_Result_7 = Image("GUI_Two_Player_Result_7", gsm.gui_Two_Player_Result, 140, 380, 200, 60, null);
		gsm.gui_Result_Share_FaceBook = Obj("GUI_Result_Share_FaceBook", result);
		gsm.share_facebook_btn = Button<MyButton>("GUI_Share_Facebook_Btn", gsm.gui_Result_Share_FaceBook, 200, 260, 80, 60);
		gsm.result_menu_Button = Combin("GUI_Result_Menu", result, "GUI_Result_Menu_Btn", 60, 150, 160, 60);
		gsm.result_retry_Button = Combin("GUI_Result_Retry", result, "GUI_Result_Retry_Btn", 260, 150, 160, 60);
		gsm.result_SelectLevel_Button = Combin("GUI_Result_Select_Level_Menu", result, "GUI_Result_Select_Level_Btn", 20, 60, 140, 60);
		gsm.result_other_menu_Button = Combin("GUI_Other_Result_Menu", result, "GUI_Result_Next_Match_Btn", 170, 60, 140, 60);
		gsm.result_other_retry_Button = Combin("GUI_Other_Result_Retry", result, "GUI_Result_Other_Retry_Btn", 320, 60, 140, 60);
		// These lookups return the groups Combin created, whose names differ from the buttons'.
		// GUI_Other_Result_Menu, for example, holds GUI_Result_Next_Match_Btn.
		gsm.gui_Result_Menu = GameObject.Find("GUI_Result_Menu");
		gsm.gui_Result_Retry = GameObject.Find("GUI_Result_Retry");
		gsm.gui_Result_Select_Level_Menu = GameObject.Find("GUI_Result_Select_Level_Menu");
		gsm.gui_Other_Result_Menu = GameObject.Find("GUI_Other_Result_Menu");
		gsm.gui_Other_Result_Retry = GameObject.Find("GUI_Other_Result_Retry");
		gsm.target_texture = Tex("result_target");
		gsm.target_text_texture = Tex("result_target_text");
		gsm.timed_texture = Tex("result_timed");
		gsm.timed_text_texture = Tex("result_timed_text");
		gsm.two_Player_texture = Tex("result_two_player");
		gsm.two_Player_text_textture = Tex("result_two_player_text");
		gsm.touranment_texture = Tex("result_tournament");
		gsm.touranment_text_textture = Tex("result_tournament_text");
	}

	static void BuildOptions(GameScreenManger gsm)
	{
		var options = Obj("GUI_Options");
		string[] rows = { "Music", "Sound", "Reset", "SelectBall" };
		var buttons = new MyCombinButton[4];
		for (int i = 0; i < 4; i++) {
			var row = Obj("GUI_Options_" + rows[i], options);
			// Each options row gets four clips: MoveIn1 and MoveIn11 slide it in, and MoveOut1 and
			// MoveOut11 slide it out.
			Slides(row, 0.5f, new[] { "MoveIn1", "MoveIn11" }, new[] { "MoveOut1", "MoveOut11" });
			// The rows step down 100 px, at y = 560, 460, 360 and 260. Music and Sound are 300 px
			// wide and the other two are 400 px wide.
			buttons[i] = Button<MyCombinButton>("GUI_Options_" + rows[i] + "_Btn", row, 40, 560 - 100 * i, i < 2 ? 300 : 400, 80);
		}
		gsm.options_Music_Button = buttons[0];
		gsm.options_Sound_Button = buttons[1];
		gsm.options_Reset_Button = buttons[2];
		gsm.options_selectBall_Button = buttons[3];
		gsm.gui_Options_SelectBall = GameObject.Find("GUI_Options_SelectBall");
		// The music button ends at 40 + 300 = 340 px, and this image starts at 350, in the space
		// to its right. The sound row works the same way, 100 px lower.
		Image("GUI_Options_Music_4", GameObject.Find("GUI_Options_Music"), 350, 570, 90, 60, null);
		Image("GUI_Options_Sound_4", GameObject.Find("GUI_Options_Sound"), 350, 470, 90, 60, null);
		gsm.options_music_on = Tex("music_on");
		gsm.options_music_off = Tex("music_off");
		gsm.options_sound_on = Tex("sound_on");
		gsm.options_sound_off = Tex("sound_off");
		gsm.options_Return_Button = Combin("GUI_Options_Return", options, "GUI_Options_Return_Btn", 5, 20, 70, 50);

		gsm.gui_Reset_Tips = Obj("GUI_Reset_Tips");
		Text("GUI_Reset_Tips_Text", gsm.gui_Reset_Tips, 0.5f, 0.3f, "Reset all data?");
		gsm.reset_tips_yes = Button<MyButton>("GUI_Reset_Yes_Btn", gsm.gui_Reset_Tips, 80, 120, 140, 70);
		gsm.reset_tips_no = Button<MyButton>("GUI_Reset_No_Btn", gsm.gui_Reset_Tips, 260, 120, 140, 70);

		// The ball picker: four rows of two balls, two rows to a page.
		var picker = Obj("GUI_Show_Select_Ball");
		gsm.gui_Show_Select_Ball = picker;
		var pages = Obj("GUI_Show_Ball", picker);
		gsm.gui_Show_Ball = pages;
		// The page group has three resting heights: 0, 0.185 and 0.37. The Up clips climb one step
		// and the Down clips step back down.
		Clip(pages, "SelectBallUp", 0.5f).Move("y", 0, 0.185f);
		Clip(pages, "SelectBallUp1", 0.5f).Move("y", 0.185f, 0.37f);
		Clip(pages, "SelectBallDown", 0.5f).Move("y", 0.185f, 0);
		Clip(pages, "SelectBallDown1", 0.5f).Move("y", 0.37f, 0.185f);
		gsm.gui_Show_Select_Current = Image("GUI_Show_Select_Current", pages, 0, 0, 24, 24, "selected");
		gsm.gui_Select_Ball_UnLock_Tips = Text("GUI_Select_Ball_UnLock_Tips", picker, 0.5f, 0.2f, null);
		gsm.gui_Select_Ball_UnLock_Tips_Ex = Text("GUI_Select_Ball_UnLock_Tips_Ex", picker, 0.5f, 0.16f, null);
		gsm.gui_Select_Ball_UnLock_Tuo = Image("GUI_Select_Ball_UnLock_Tuo", picker, 40, 110, 400, 70, "unlock_frame");
		string[] cells = { "First", "Second", "Third", "Four", "Five", "Six", "Seven", "Eight" };
		gsm.select_ball_btn = new MySelectButton[8];
		gsm.gui_Show_Select_X_3 = new GameObject[7];
		for (int i = 0; i < 8; i++) {
			// Even cells go in the left column and odd cells in the right. The row comes from i /
			// 2. For example, i = 5 gives x = 0.498 and y = 0.5269 - 0.189 * 2 = 0.1489.
			float x = i % 2 == 0 ? 0.171652f : 0.4984392f, y = 0.5269297f - 0.189f * (i / 2);
			var cell = Image("GUI_Show_Select_" + cells[i] + "_1", pages, 0, 0, 140, 130, "ball_" + (i + 1));
			cell.transform.localPosition = new Vector3(x, y, 0);
			MySelectButton b = gsm.select_ball_btn[i] = cell.AddComponent<MySelectButton>();
			b.SelectFlag = gsm.gui_Show_Select_Current;
			b.UnLockTips = gsm.gui_Select_Ball_UnLock_Tips;
			b.UnLockTipsEX = gsm.gui_Select_Ball_UnLock_Tips_Ex;
			b.UnLockTuo = gsm.gui_Select_Ball_UnLock_Tuo;
			// Only cells 2 to 8 get a _3 image, stored at index i - 1, which is why the array has
			// seven slots.
			if (i > 0) gsm.gui_Show_Select_X_3[i - 1] = Image("GUI_Show_Select_" + cells[i] + "_3", cell, 100, 90, 40, 40, null);
		}
		gsm.SelectSuo = Tex("ball_lock");
		gsm.gui_Up_Button = Obj("GUI_Select_Ball_Up_Group", picker);
		gsm.select_ball_Up = Button<MyButton>("GUI_Select_Ball_Up", gsm.gui_Up_Button, 410, 600, 60, 60);
		gsm.gui_Down_Button = Obj("GUI_Select_Ball_Down_Group", picker);
		gsm.select_ball_Down = Button<MyButton>("GUI_Select_Ball_Down", gsm.gui_Down_Button, 410, 200, 60, 60);
		gsm.show_Select_OK_Btn = Combin("GUI_Select_OK", picker, "GUI_Select_OK_Btn", 390, 30, 80, 60);
	}

	static void BuildRecords(GameScreenManger gsm)
	{
		var achievements = Obj("GUI_Acheivement");
		string[] groups = { "GUI_Acheivement_Target", "GUI_User_Acheivement", "GUI_Acheivement_Timed" };
		var buttons = new MyCombinButton[3];
		for (int i = 0; i < 3; i++) {
			var group = Obj(groups[i], achievements);
			Slides(group, 0.5f, new[] { "MoveIn1", "MoveIn11" }, new[] { "MoveOut1", "MoveOut11" });
			// The three record buttons step down 100 px, at y = 500, 400 and 300.
			buttons[i] = Button<MyCombinButton>(groups[i] + "_Btn", group, 40, 500 - 100 * i, 400, 80);
		}
		gsm.acheivement_Target_Button = buttons[0];
		gsm.acheivement_User_Button = buttons[1];
		gsm.acheivment_Timed_Button = buttons[2];
		gsm.acheivement_Return_Button = Combin("GUI_Acheivement_Return", achievements, "GUI_Acheivement_Return_Btn", 20, 40, 120, 60);

		Obj("Camera_List");
		gsm.listArea = Image("GUI_List_Area", null, 20, 100, 440, 600, null);
		var list = Obj("GUI_Show_Acheivement");
		Slides(list, 0.5f, new[] { "AcheivementMoveIn" }, new[] { "AcheivementMoveOut" });
		Text("GUI_Show_Acheivement_Title", list, 0.5f, 0.95f, "Achievements");
		gsm.gui_Show_Acheivement_Con = Obj("GUI_Show_Acheivement_Con", list);
		Obj("GUI_Show_Container", list);
		var achievementBar = Image("GUI_Achivemnet_Bar", null, 20, 560, 440, 100, "achievement_bar");
		Text("GUI_Achivemnet_Bar_Text_1", achievementBar, 0.1f, 0.8f, null);
		Text("GUI_Achivemnet_Bar_Text_2", achievementBar, 0.1f, 0.75f, null);
		Text("GUI_Achivemnet_Bar_Text_3", achievementBar, 0.85f, 0.8f, null);
		Image("GUI_Achivement_Bar_Lock", achievementBar, 400, 600, 40, 40, null);
		// The bar and its texts and lock image are built first, and then the whole object is
		// passed to Player.Prefab. gsm keeps what that call returns.
		gsm.gui_Achivemnet_Bar = Player.Prefab(achievementBar);
		gsm.LockTexture = Tex("achievement_lock");

		var scoreBar = Image("GUI_Score_Bar", null, 40, 600, 400, 80, "score_bar");
		ShowSocreBarNum barNum = scoreBar.AddComponent<ShowSocreBarNum>();
		barNum.numberTextures = digits;
		// The bar's number inset is set directly here, in 480x800 pixels, with the same spacing
		// and comma setting that Number uses.
		barNum.pixelInset = new Rect(0, 625, 18, 28);
		barNum.space = 2;
		barNum.isAddComma = true;
		Obj("GUI_Socre_Bar_Index", scoreBar, 0.15f, 0);
		Obj("GUI_Score_Bar_Num", scoreBar, 0.8f, 0);
		gsm.gui_Score_Bar = Player.Prefab(scoreBar);

		foreach (string mode in new[] { "Target", "Timed" }) {
			var scores = Obj("GUI_Show_" + mode + "_Score");
			Slides(scores, 0.5f, new[] { "AcheivementMoveIn" }, new[] { "AcheivementMoveOut" });
			Text("GUI_Show_" + mode + "_Title", scores, 0.5f, 0.95f, mode + " top ten");
			var container = Obj("GUI_Show_" + mode + "_Con", scores);
			// Only the Target list also gets a best-level label and number, and each mode's
			// container goes to its own gsm field.
			if (mode == "Target") {
				gsm.gui_Show_Target_Con = container;
				Text("GUI_Ach_Show_Level_Label", scores, 0.3f, 0.9f, "Best level");
				gsm.gui_Ach_Show_Level_Num = Number("GUI_Ach_Show_Level_Num", scores, 300, 705, 18, 28, false).gameObject;
			} else {
				gsm.gui_Show_Timed_Con = container;
			}
		}
	}

	static void BuildTournament(GameScreenManger gsm)
	{
		string[] matches = { "group_1", "group_2", "round_of_16", "quarter_final", "semi_final", "final" };
		var select = Obj("GUI_Tournament_Level_Select");
		gsm.gui_Tournament_Level_Select = select;
		gsm.TouranmentCamera = Obj("Tournament_Camera");
		SwipControl swip = select.AddComponent<SwipControl>();
		swip.ImageObj = new GameObject[6];
		swip.TouranmentLock = new GameObject[6];
		swip.TouranmentUnlock = new GameObject[6];
		swip.TouranmentAceScore = new GameObject[6];
		swip.TouranmentHight = new GameObject[6];
		swip.TouranmentHightScore = new GameObject[6];
		swip.TouranmentNextScore = new GameObject[6];
		swip.TouranmentFlag = new GameObject[6];
		// The ace scores are shown as text only, one per match. The first match reads "Ace 4000".
		int[] ace = { 4000, 4500, 5000, 6000, 7000, 8000 };
		for (int i = 0; i < 6; i++) {
			// All six match pages share one inset, so they lie on top of each other at the same
			// screen rectangle.
			var page = swip.ImageObj[i] = Image("GUI_Match_" + (i + 1), select, 108, 339, 322, 241, "match_" + matches[i]);
			// The LOCKED and OPEN texts share one position on each page.
			swip.TouranmentLock[i] = Text("GUI_Match_" + (i + 1) + "_Lock", page, 0.5f, 0.62f, "LOCKED");
			swip.TouranmentUnlock[i] = Text("GUI_Match_" + (i + 1) + "_Unlock", page, 0.5f, 0.62f, "OPEN");
			swip.TouranmentAceScore[i] = Text("GUI_Match_" + (i + 1) + "_Ace", page, 0.5f, 0.54f, "Ace " + ace[i]);
			swip.TouranmentHight[i] = Text("GUI_Match_" + (i + 1) + "_Best", page, 0.3f, 0.5f, "Best");
			swip.TouranmentHightScore[i] = Number("GUI_Match_" + (i + 1) + "_Best_Num", page, 220, 390, 16, 24, false).gameObject;
			Text("GUI_Match_" + (i + 1) + "_Next_Label", page, 0.3f, 0.46f, "Next match at");
			swip.TouranmentNextScore[i] = Number("GUI_Match_" + (i + 1) + "_Next_Num", page, 220, 360, 16, 24, false).gameObject;
			swip.TouranmentFlag[i] = Image("GUI_Match_" + (i + 1) + "_Flag", page, 390, 530, 32, 32, null);
		}
		swip.dotTexture = new[] { Tex("dot"), Tex("dot_current") };
		// Tex returns the cached dot textures, so this resize from 64x64 to 16x32 holds for any
		// later request for those names.
		swip.dotTexture[0].width = swip.dotTexture[1].width = 16;
		swip.dotTexture[0].height = swip.dotTexture[1].height = 32;
		swip.dotRelativeCenterPos = new Vector3(0.95f, 0.55f, 0);
		swip.lockIcon = Tex("match_locked");
		swip.AceIcon = Tex("match_open");
		swip.startActiveAreaPos = new Vector2(0, 0.2f);
		swip.EndActiveAreaPos = new Vector2(1, 0.8f);
		swip.Menu_button = Combin("GUI_Tournament_Menu", select, "GUI_Tournament_Menu_Btn", 20, 40, 120, 60);
		swip.Play_button = Combin("GUI_Tournament_Play", select, "GUI_Tournament_Play_Btn", 140, 150, 200, 70);
	}

	static void BuildHelp(GameScreenManger gsm)
	{
		var help = Obj("GUI_Help");
		var sure = Obj("GUI_Help_Sure_Dlg", help);
		Text("GUI_Help_Sure_Text", sure, 0.5f, 0.6f, "Play the tutorial?");
		gsm.help_yes = Button<MyButton>("GUI_Help_Yes_Btn", sure, 80, 350, 140, 70);
		gsm.help_skip = Button<MyButton>("GUI_Help_Skip_Btn", sure, 260, 350, 140, 70);
		var finger = Image("GUI_Finger", help, 210, 180, 60, 80, "finger");
		// The finger gets four 1 s clips with no curves or events, and none of them is the
		// default.
		foreach (string c in new[] { "FirstPlayFlick", "CavePlayFlick", "AirPlayFlick", "FirstPlayMoveCamera" }) Clip(finger, c, 1f);
		Text("GUI_Help_Info", help, 0.5f, 0.75f, null);
		Text("GUI_Help_Info_EX", help, 0.5f, 0.7f, null);
		gsm.gui_Text_Prop_Tips = Obj("GUI_Text_Prop_Tips", help);
		Text("GUI_Text_Prop_Tips_Text", gsm.gui_Text_Prop_Tips, 0.5f, 0.75f, "Hit the target and the items on the goal for more!");
		// The finish button sits inside the prop tips group, so it shows and hides with that
		// group.
		gsm.help_over_btn = Button<MyButton>("GUI_Help_Over_Btn", gsm.gui_Text_Prop_Tips, 165, 500, 150, 60);
		// Outside the game's screens: the start animation shows it while they are hidden.
		Text("GUI_Game_Start_Tips", null, 0.5f, 0.65f, null);
	}
}
