/*
 * Drives every screen of the game's menus and HUD from one MonoBehaviour: the main menu, options
 * and ball picker, achievement and score lists, the per-mode in-game overlay, the pause, retry and
 * results screens, and the help tutorial. Update reads GameState each frame and hands off to
 * listeners that poll the buttons' isClick flags, clearing each flag as it is handled. A screen
 * change plays a move-out animation, and a coroutine finishes the change after a fixed delay and
 * re-enables the buttons it disabled. The timed-mode clock and the defender count live in static
 * fields, and Init must run InitObject before any panel is deactivated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameScreenManger : MonoBehaviour {
	
	/// <summary>
	/// Digit textures that AddTime shows for bonuses of 5, 3, 2, 7 and 8 seconds; any other bonus
	/// leaves the previous texture on the banner.
	/// </summary>
	public Texture2D fiveTexture;
	public Texture2D threeTexture;
	public Texture2D twoTexture;
	public Texture2D sevenTexture;
	public Texture2D eightTexture;
	
	/// <summary>
	/// Overlay placed on achievement bars that GameData.achivements marks as not earned.
	/// </summary>
	public Texture2D LockTexture;
	
	/// <summary>
	/// Scaled-time waits: sceneMoveInDelay and OptionsMoveIn hold MOVE_IN_DURYING_TIME before
	/// re-enabling buttons, and sceneMoveOutDelay holds MOVE_OUT_DURYING_TIME before it hides the
	/// main interface and routes onward.
	/// </summary>
	private const float MOVE_IN_DURYING_TIME = 1.2f;
	private const float MOVE_OUT_DURYING_TIME = 1.2f;
	/// <summary>
	/// Wait used by AchievementMoveIn before the achievement category buttons accept clicks again.
	/// </summary>
	private const float OPTION_MOVE_OUT_DURYING_TIME = 0.5f;
	private const float SHOW_BALL_UP_OR_DOWN_TIME = 0.5f;
	
	/// <summary>
	/// Targets passed to sceneMoveOut; sceneMoveOutDelay treats any value other than the main,
	/// achievement and options types as the help screen.
	/// </summary>
	private const int MAIN_SCENCE_TYPE = 0;
	private const int OPTIONS_SCENCE_TYPE = 1;
	private const int ACHIEMENT_SCENCE_TYPE = 2;
	private const int HELP_SCENCE_TYPE = 3;
	
	/// <summary>
	/// Defender counts run from 0 to MAX_DEFENDER_NUM - 1 and wrap at both ends in the chooser, so
	/// 7 means counts 0 to 6.
	/// </summary>
	private const int MAX_DEFENDER_NUM = 7;
	/// <summary>
	/// Timed-mode clock shared through static fields. countTimeFloat loses Time.deltaTime on each
	/// counted frame, and countTime holds its rounded value for display and for the game-over test.
	/// Both start at challengeTotalTime (60) and are reset to it.
	/// </summary>
	public static int countTime = challengeTotalTime;
	public static float countTimeFloat = challengeTotalTime;
	/// <summary>
	/// Defender count picked in the practice chooser; set back to 0 when saved data is cleared from
	/// the options page.
	/// </summary>
	public static int currentDefenderCount = 0;
	
	/// <summary>
	/// Values for the achievement screen's type arguments and for currentShowType, where 0 means no
	/// list is open. TYPE_TARGET is the else branch of each three-way test, so any other nonzero
	/// value behaves as the target list.
	/// </summary>
	private const int TYPE_MAIN = 1;
	private const int TYPE_ACHIVEMENT = 2;
	private const int TYPE_TIMED = 3;
	private const int TYPE_TARGET = 4;

	/// <summary>
	/// Values of currentShowOptionsType, which the Escape handling reads to tell the options
	/// buttons from the ball picker. They reuse the numbers of the achievement types, but the two
	/// sets are never compared with each other.
	/// </summary>
	private const int TYPE_OPTIONS = 2;
	private const int TYPE_SELECTBALL = 3;
	
	private const int z_layer0 = -1;
	private const int z_layer1 = 0;
	private const int z_layer2 = 1;
	private const int z_layer3 = 2;
	private const int z_layer4 = 3;
	/// <summary>
	/// Length of a timed round in seconds; also the value the clock is reset to after game over and
	/// on retry.
	/// </summary>
	private const int challengeTotalTime = 60;
	/// <summary>
	/// Screen-relative y values for the score labels, target mode versus the other modes;
	/// deactiveMainObjects passes the same numbers as literals (0.0 and 0.072, 0.02 and 0.09).
	/// </summary>
	private const float target_position_score_y = 0f;
	private const float othermode_position_score_y = 0.02f;
	private const float target_position_pause_y = 0.875f;
	private const float othermode_position_pause_y = 0.885f;
	private const float target_position_height_score_y = 0.072f;
	private const float othermode_position_height_score_y = 0.09f;
	private const int TOURNAMENT_LEVEL_COUNT = 6;
	
	/// <summary>
	/// Which options page is up: TYPE_OPTIONS once the options buttons move in, TYPE_SELECTBALL
	/// once the ball picker opens, 0 before either.
	/// </summary>
	private int currentShowOptionsType = 0;
	/// <summary>
	/// Button components polled by Update and the listeners; each handler clears isClick, otherwise
	/// the same click would be handled again on the next frame.
	/// </summary>
	public MyButton suffle_Button;
	public MyButton pause_Button;
	public MyButton chose_Left_Button;
	public MyButton chose_Right_Button;
	public MyCombinButton pratice_start_Button;
	public MyCombinButton retry_Button;
	public MyCombinButton continue_Button;
	public MyCombinButton menu_Button;
	public MyCombinButton select_level_Button;
	public MyCombinButton target_Button;
	public MyCombinButton timed_Button;
	public MyCombinButton two_Player_Button;
	public MyCombinButton practice_Button;
	public MyCombinButton tournament_Button;
	public MyCombinButton result_menu_Button;
	public MyCombinButton result_retry_Button;
	public MyCombinButton result_other_menu_Button;
	public MyCombinButton result_other_retry_Button;
	public MyCombinButton result_SelectLevel_Button;
	public MyButton share_facebook_btn;
	
	public MyButton options_Button;
	public MyButton achievemnet_Button;
	public MyButton platform_Button;
	public MyButton moreGame_Button;
	public MyCombinButton options_Music_Button;
	public MyCombinButton options_Sound_Button;
	public MyCombinButton options_Reset_Button;
	public MyCombinButton options_selectBall_Button;
	public MyCombinButton options_Return_Button;
	public MyCombinButton acheivement_Return_Button;
	public MyCombinButton acheivement_Target_Button;
	public MyCombinButton acheivement_User_Button;
	public MyCombinButton acheivment_Timed_Button;
	public MyButton reset_tips_yes;
	public MyButton reset_tips_no;
	public MyButton help_yes;
	public MyButton help_skip;
	public MyButton help_btn;
	public MyButton skip_btn;
	public MyButton help_over_btn;
	public MyCombinButton select_num_btn;
	public MyCombinButton two_Player_45_btn;
	public MyCombinButton two_Player_120_btn;
	public MyCombinButton two_Player_Play;
	public MyCombinButton show_level_next;
	public MyCombinButton show_Select_OK_Btn;
	public MyButton select_ball_Down;
	public MyButton select_ball_Up;
	/// <summary>
	/// Scroll page of the ball picker. Page 0 shows buttons 0-3, page 1 shows 2-5 and page 2 shows
	/// 4-7. The up and down arrows change it, and ShowSelectBall sets it from the saved ball.
	/// </summary>
	private int currentSelectBallPosition = 0;
	
	private Rect TheDigitPixelInset;
	private Color TheOriginColor;
	
	public GameObject gui_Show_Ball;

	public Texture2D target_texture;
	public Texture2D timed_texture;
	public Texture2D target_text_texture;
	public Texture2D timed_text_texture;
	public Texture2D two_Player_texture;
	public Texture2D two_Player_text_textture;
	public Texture2D touranment_texture;
	public Texture2D touranment_text_textture;
	public Texture2D options_music_on;
	public Texture2D options_music_off;
	public Texture2D options_sound_on;
	public Texture2D options_sound_off;
	
	/// <summary>
	/// Scene objects that InitObject looks up by name; the public GameObject fields are assigned in
	/// the inspector instead.
	/// </summary>
	private GameObject gui_Background;
	private GameObject gui_ChoseDefender;
	private GameObject gui_Pause;
	private GameObject gui_Pratice_Button;
	private GameObject gui_Suffle;
	public GameObject gui_Suffle_Btn;
	public GameObject gui_Selcet_Num;
	private GameObject gui_Digit_Selected;
	private GameObject gui_Digit_Left;
	private GameObject gui_Digit_Right;
	private GameObject gui_Retry_Button;
	private GameObject gui_Continue_Button;
	private GameObject gui_Menu_Button;
	public GameObject gui_SelectLevel_Button;
	private GameObject gui_Practice_Record;
	private GameObject gui_Text_Socre;
	private GameObject gui_Score_Num;
	public GameObject gui_Remain_Shots;
	private GameObject gui_Text_High_Score;
	private GameObject gui_Prop_Score;
	private GameObject gui_Prop_Bar;
	private GameObject gui_Prop_Bar_Back;
	private GameObject gui_Prop_Bar_Slide;
	private GameObject gui_Count_Down;
	private GameObject gui_Time;
	private GameObject gui_Gameing;
	private GameObject gui_Time_High_Num;
	private GameObject gui_Interface;
	private GameObject gui_Practice;
	private GameObject gui_Target;
	private GameObject gui_Timed;
	private GameObject gui_2Player;
	public GameObject gui_Tournament;
	private GameObject gui_GameResult;
	public GameObject gui_ResShow_Level;
	public GameObject gui_ResShow_Level_Num;
	private GameObject gui_Result_Title_3;
	private GameObject gui_Result_Title_2;
	private GameObject gui_Result_High_Score_3;
	private GameObject gui_Result_Score_3;
	private GameObject gui_Options;
	private GameObject gui_options_Music;
	private GameObject gui_options_Music_4;
	private GameObject gui_options_Sound;
	private GameObject gui_options_Sound_4;
	private GameObject gui_options_Reset;
	private GameObject gui_acheivement_Target;
	private GameObject gui_acheivement_User;
	private GameObject gui_acheivment_Timed;
	private GameObject gui_Acheivement;
	private GameObject gui_Show_Acheivement;
	private GameObject gui_Show_Container;
	private GameObject gui_Show_Target_Score;
	private GameObject gui_Show_Timed_Score;
	public GameObject gui_Score_Bar;
	public GameObject gui_Achivemnet_Bar;
	public GameObject gui_Show_Target_Con;
	public GameObject gui_Show_Timed_Con;
	public GameObject gui_Show_Acheivement_Con;
	public GameObject gui_Reset_Tips;
	public GameObject listArea;
	
	private GameObject gui_Level;
	
	private GameObject gui_help;
	private GameObject gui_Help_Sure_Dlg;
	private GameObject gui_Finger;
	private GameObject gui_Help_Info;
	private GameObject gui_Help_Info_Ex;
	public 	GameObject gui_Text_Prop_Tips;
	public GameObject gui_Help_Text_Tips;
	public GameObject gui_Help_Text_Tips_Ex;
	public GameObject gui_AddTime_Tips;
	public GameObject gui_AddTime_Tips_Flag;
	public GameObject gui_AddTime_Tips_Value;
	public GameObject gui_Skip_Btn;
	public GameObject gui_Player_One_score;
	public GameObject gui_Player_Two_score;
	public GameObject gui_Down_Button;
	public GameObject gui_Up_Button;
	public GameObject gui_Two_Player_Select_45_Tips;
	public GameObject gui_Two_Player_Select_120_Tips;
	public GameObject gui_Two_Player_Turn_Anim;
	public GameObject gui_Two_Player_Turn_2;
	public GameObject gui_Two_Player_Select;
	public GameObject gui_Two_Player_GamePoint_Anim;

	public GameObject gui_Result_Score;
	public GameObject gui_Result_Hight_Score;
	public GameObject gui_Result_Share_FaceBook;
	public GameObject gui_Two_Player_Result;
	public GameObject gui_Two_Player_Result_7;
	public GameObject gui_Two_Player_Result_3;
	public GameObject gui_Two_Player_Result_4;
	
	public GameObject gui_Result_Select_Level_Menu;
	public GameObject gui_Other_Result_Menu;
	public GameObject gui_Other_Result_Retry;
	public GameObject gui_Result_Menu;
	public GameObject gui_Result_Retry;
	
	public GameObject gui_Target_Level_Show;
	public GameObject gui_Target_Level_Show_Energy_Num;
	public GameObject gui_Target_Level_Show_Score_Num;
	public GameObject gui_Target_Level_Show_Shot_Num;
	public GameObject gui_Options_SelectBall;
	public GameObject gui_Ach_Show_Level_Num;
	public GameObject gui_Show_Select_Ball;
	public GameObject gui_Show_Select_Current;
	
	
	public GameObject[] gui_Show_Select_X_3;
	public GameObject gui_Select_Ball_UnLock_Tips;
	public GameObject gui_Select_Ball_UnLock_Tips_Ex;
	public GameObject gui_Select_Ball_UnLock_Tuo;
	/// <summary>
	/// Local positions of the current-ball marker, one for each ball index 0-7 returned by
	/// GameData.readSelectTexture; ShowSelectBall indexes this array directly with that value.
	/// </summary>
	private Vector3[] select_flag_position = new Vector3[]{
		new Vector3(0.171652f,0.5269297f,-4),
		new Vector3(0.4984392f,0.5269297f,-4),
		new Vector3(0.171652f,0.3379845f,-4),
		new Vector3(0.171652f,0.153f,-4),
		new Vector3(0.4984392f,0.3379845f,-4),
		new Vector3(0.4984392f,0.153f,-4),
		new Vector3(0.171652f,-0.034f,-4),
		new Vector3(0.4984392f,-0.034f,-4)
	};
	public GameObject Ball;
	public MySelectButton[] select_ball_btn;
	public Texture2D SelectSuo;
	public GameObject gui_Tournament_Level_Select;
	public GameObject TouranmentCamera;
	public Texture2D[] TurnNameTextur;
	/// <summary>
	/// helpIndex counts finished flick lessons and selects the entries of StrAnimation and
	/// StrHelpTips; addTimes holds bonus seconds that were earned but not yet added to the clock.
	/// </summary>
	private int helpIndex = 0;
	private int addTimes = 0;
	
	private GameObject gui_Game_Start_Tips;
	
	private ShowListIndex listIndex;
	private Vector3 cameraAngel;
	/// <summary>
	/// Set only in Init and only outside the Windows editor.
	/// </summary>
	private AndroidJavaClass jc;
	private AndroidJavaObject currentActivity;
	private GameObject show_List_Camera;
	
	private float TheRetryFirstY;
	private float TheContinueFirstY;
	private float TheMenuFirstY;
	
	/// <summary>
	/// The timed clock advances only while this is true. Retry and Continue set it, while Reset and
	/// the game-over path clear it.
	/// </summary>
	private bool isCountTimePause;
	private bool isHitHelpBtnInHelpScence;
	private float pauseTime;
	private DataManger TheDataManger;
	/// <summary>
	/// Gates Escape on the options and achievement screens. It turns true once the buttons have
	/// moved in and false while a transition runs, so a back press in mid-animation is ignored.
	/// </summary>
	private bool isPauseHit;
	private bool isMusic;
	private bool isSound;
	private bool[] isFirstOpenGame = new bool[]{
		true,true,true,true,true,true
	};
	
	/// <summary>
	/// Best tournament score needed at each level index. ShowGameResult enables the next-level
	/// button when the stored best reaches it, and ShowSelectBall unlocks balls 6 and 7 from the
	/// entries at indices 2 and 4.
	/// </summary>
	private int[] unlocksValue = new int[]{
		2000,2500,3500,4000,6000,7000
	};
	/// <summary>
	/// Unlock rules for balls 1-5 in ShowSelectBall: ball i opens when getScore(0, 0) exceeds
	/// TimeUnlockBallScore[i] or the saved target level exceeds TargetUnLockLevel[i]. For ball 2, a
	/// score of 15000 or a level of 11 is enough.
	/// </summary>
	private int[] TimeUnlockBallScore = new int[]{
		-1, 9999,14999,19999,24999,29999
	};
	private int[] TargetUnLockLevel = new int[]{
		-1,5,10,15,20,25
	};
	private int[] unlockAceValue = new int[]{
		4000,4500,5000,6000,7000,8000
	};
	
	/// <summary>
	/// Parallel arrays indexed by helpIndex, holding the finger animation and the caption for each
	/// flick lesson. OnHelp ends the tutorial once helpIndex exceeds 1, matching their length of
	/// two.
	/// </summary>
	private string[] StrAnimation = new string[]{
		"FirstPlayFlick",
		"CavePlayFlick"
	};
	private string[] StrHelpTips = new string[]{
		"Flick to kick out!",
		"Curve ball by flicking curvely"
	};

	/// <summary>
	/// Screen-relative y positions for the defender chooser and the pause-menu buttons; HitSuffle
	/// places the chooser at TheSuffleChoseDefenderY.
	/// </summary>
	private float TheSuffleChoseDefenderY = 0.38f;
	private float ThePauseChoseDefenderY = 0.53f;
	private float TheRetrySecondY = 0.23f;
	private float TheContinueSecondY = 0.25f;
	private float TheMenuSecondY = 0.21f;
	private float TheSocreFirstX = 0.135f;
	private float TheSocreSecondX = 0.03f;
	private float TheSocreFirstY = 0.962f;
	private float TheSocreSecondY = 0.935f;
	
	/// <summary>
	/// Wraps n once into 0..6 before loading its digit texture, so neighbours of the selected count
	/// also wrap: n = 7 shows 0 and n = -1 shows 6. Callers pass the count plus or minus one, so
	/// one wrap is enough.
	/// </summary>
	private void ShowDigit(GameObject obj,int n){
		if(n>=MAX_DEFENDER_NUM){
			n=n-MAX_DEFENDER_NUM;
		}else if(n<0){
			n=n+MAX_DEFENDER_NUM;
		}
		obj.guiTexture.texture = DigitFinder.getNumberTexture(n);
	}
	
	private float screenWidth;
	private float screenHeight;
	private float screenWidthScale=0;
	private float screenHeightScale=0;
	/// <summary>
	/// Ratios of the actual screen size to MyGlobalDefine's standard size; a screen twice the
	/// standard width gives screenWidthScale 2.
	/// </summary>
	private void initScreenInfo(){
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		screenWidthScale = screenWidth/MyGlobalDefine.STANDARD_SCREEN_WIDTH;
		screenHeightScale = screenHeight/MyGlobalDefine.STANDARD_SCREEN_HEIGHT;
	}
	
	void InitValue () {
		GameData.init ();
	}
	
	/// <summary>
	/// GameObject.Find returns only active objects, so this must run while these panels are still
	/// active, before Init deactivates them. A name that matches nothing leaves its field null.
	/// </summary>
	void InitObject(){
		gui_Background = GameObject.Find("GUI_Backgroud");
		gui_ChoseDefender = GameObject.Find("GUI_ChoseDefender");
		gui_Pause = GameObject.Find("GUI_Pause");
		gui_Pratice_Button = GameObject.Find("GUI_Pratice_Button");
		gui_Suffle = GameObject.Find("GUI_Suffle");
		gui_Digit_Selected = GameObject.Find("GUI_Digit_Selected");
		gui_Digit_Left = GameObject.Find("GUI_Digit_Left");
		gui_Digit_Right = GameObject.Find("GUI_Digit_Right");
		gui_Retry_Button = GameObject.Find("GUI_Retry");
		gui_Continue_Button = GameObject.Find("GUI_Continue");
		gui_Menu_Button = GameObject.Find("GUI_Menu");
		gui_Practice_Record = GameObject.Find("GUI_Practice_Rcord");
		gui_Text_Socre = GameObject.Find("GUI_Text_Socre");
		gui_Text_High_Score = GameObject.Find("GUI_Text_Time_High_Score");
		gui_Time = GameObject.Find("GUI_Time");
		gui_Score_Num = GameObject.Find("GUI_Score_Num");
		gui_Prop_Bar = GameObject.Find("GUI_Prop_Bar");
		gui_Prop_Bar_Slide = GameObject.Find("GUI_Prop_Bar_Slide");
		gui_Prop_Bar_Back = GameObject.Find("GUI_Prop_Bar_Back");
		gui_Count_Down = GameObject.Find("GUI_Count_Down");
		gui_Gameing = GameObject.Find("GUI_GameIng");
		gui_Time_High_Num = GameObject.Find("GUI_Time_High_num");
		gui_Interface = GameObject.Find("GUI_Interface");
		gui_Practice = GameObject.Find("GUI_Practice");
		gui_Target = GameObject.Find("GUI_Target");
		gui_Timed = GameObject.Find("GUI_Timed");
		gui_2Player = GameObject.Find("GUI_2Player");
		gui_GameResult = GameObject.Find("GUI_GameResult");
		gui_Result_Title_3 = GameObject.Find("GUI_Result_Title_3");
		gui_Result_Title_2 = GameObject.Find("GUI_Result_Title_2");
		gui_Result_High_Score_3 = GameObject.Find("GUI_Result_High_Score_3");
		gui_Result_Score_3 = GameObject.Find("GUI_Result_Score_3");
		gui_Options = GameObject.Find("GUI_Options");
		gui_Acheivement = GameObject.Find("GUI_Acheivement");
	
		gui_options_Music = GameObject.Find("GUI_Options_Music");
		gui_options_Music_4 = GameObject.Find("GUI_Options_Music_4");
		gui_options_Sound = GameObject.Find("GUI_Options_Sound");
		gui_options_Sound_4 = GameObject.Find("GUI_Options_Sound_4");
		gui_options_Reset = GameObject.Find("GUI_Options_Reset");
		
		gui_acheivement_Target = GameObject.Find("GUI_Acheivement_Target");
		gui_acheivement_User = GameObject.Find("GUI_User_Acheivement");
		gui_acheivment_Timed = GameObject.Find("GUI_Acheivement_Timed");
		
		gui_Show_Acheivement = GameObject.Find("GUI_Show_Acheivement");
		gui_Show_Target_Score = GameObject.Find("GUI_Show_Target_Score");
		gui_Show_Container = GameObject.Find("GUI_Show_Container");
		gui_Show_Timed_Score = GameObject.Find("GUI_Show_Timed_Score");
		gui_Show_Acheivement_Con = GameObject.Find("GUI_Show_Acheivement_Con");
		
		
		show_List_Camera = GameObject.Find("Camera_List");
		gui_Level = GameObject.Find("GUI_Level");
		gui_Reset_Tips = GameObject.Find("GUI_Reset_Tips");
		gui_help = GameObject.Find("GUI_Help");
		gui_Help_Sure_Dlg = GameObject.Find("GUI_Help_Sure_Dlg");
		gui_Finger = GameObject.Find("GUI_Finger");
		gui_Help_Info = GameObject.Find("GUI_Help_Info");
		gui_Help_Info_Ex = GameObject.Find("GUI_Help_Info_EX");
		gui_Game_Start_Tips = GameObject.Find("GUI_Game_Start_Tips");
		System.GC.Collect();
	}
	
	
	/// <summary>
	/// Counts the timed clock down and redraws it every frame. The float loses Time.deltaTime and
	/// is rounded: 5.4 rounds to 5, and if countTime was 6 the countdown sound plays once as the
	/// shown second changes. The display is refreshed even while counting is stopped.
	/// </summary>
	void TimeModeShowNum(){
		if(GameMode.GetGameMode() == GameMode.Mode.MODE_TIME){
			if(countTime>0){
				if(isCountTimePause){
					countTimeFloat -= Time.deltaTime;
					int tmp = Mathf.RoundToInt(countTimeFloat);
					if(tmp<=5 && tmp!=countTime){
						AudioController.playSound(AUDIO_NAME.CountDownTips);
					}
					countTime = tmp;
				}
				
				gui_Time.GetComponent<ShowNum>().showHaveColorChange(countTime, -1, UIUtil.NumberAlignment.Middle);
			}
		}
	}
	
	
	IEnumerator ShowAddTime(int time){
		yield return new WaitForSeconds(1);
		// Every bonus still pending is added, so one earned within the same second is not lost.
		// The guard prevents adding a bonus twice. If the skip button or an earlier wake already
		// applied it, addTimes is 0 by the time this wakes. WaitForSeconds runs on scaled
		// time, so during a pause this wait barely advances.
		if(addTimes>0){
			countTime += addTimes;
			countTimeFloat += addTimes;
			gui_Time.GetComponent<ShowNum>().showHaveColorChange(countTime, -1, UIUtil.NumberAlignment.Middle);
			addTimes = 0;
		}
	}
	
	
	/// <summary>
	/// Does the same update as ShowAddTime's body, but with no wait and no zero guard; Update calls
	/// it when the skip button ends a shot.
	/// </summary>
	void WhenSkipShowAddTime(){
		countTime += addTimes;
		countTimeFloat += addTimes;
		gui_Time.GetComponent<ShowNum>().showHaveColorChange(countTime, -1, UIUtil.NumberAlignment.Middle);
		addTimes = 0;
	}
	
	/// <summary>
	/// Shows the bonus banner, picks its digit texture and queues the seconds. Queued seconds count
	/// toward survival at once, because Update ends the round only when countTime + addTimes
	/// reaches 0. For example, countTime 0 with addTimes 3 keeps the game going.
	/// </summary>
	public void AddTime(int time){
		gui_AddTime_Tips.SetActiveRecursively(true);
		switch(time){
		case 2:
			gui_AddTime_Tips_Value.guiTexture.texture = twoTexture;
			break;
		case 3:
			gui_AddTime_Tips_Value.guiTexture.texture = threeTexture;
			break;
		case 5:
			gui_AddTime_Tips_Value.guiTexture.texture = fiveTexture;
			break;
		case 7:
			gui_AddTime_Tips_Value.guiTexture.texture = sevenTexture;
			break;
		case 8:
			gui_AddTime_Tips_Value.guiTexture.texture = eightTexture;
			break;
		}
		addTimes += time;
		gui_AddTime_Tips.animation.Play();
		StartCoroutine(ShowAddTime(time));
	}

	/// <summary>
	/// Lays out the in-game HUD for the current mode after hiding the pause and chooser overlays.
	/// Each mode branch switches on its own widgets and switches off those of other modes. Target
	/// mode puts the score labels at y 0.0 and 0.072, while timed and tournament put them at 0.02
	/// and 0.09. Two-player mode leaves the score labels where they were.
	/// </summary>
	private void deactiveMainObjects(){
		
		ActiveGameing();
		gui_Background.SetActiveRecursively(false);
		gui_ChoseDefender.SetActiveRecursively(false);
		gui_Pratice_Button.SetActiveRecursively(false);
		gui_Retry_Button.SetActiveRecursively(false);
		gui_Continue_Button.SetActiveRecursively(false);
		gui_Menu_Button.SetActiveRecursively(false);
		gui_SelectLevel_Button.SetActiveRecursively(false);
		gui_Level.SetActiveRecursively(false);
		if( GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE ){
            gui_Pause.active = true;
			gui_Text_Socre.SetActiveRecursively(false);
			gui_Text_High_Score.SetActiveRecursively(false);
			gui_Time.SetActiveRecursively(false);
			gui_AddTime_Tips.SetActiveRecursively(false);
			gui_Prop_Bar.SetActiveRecursively(false);
			ActiveSuffleBtn();
			gui_Practice_Record.SetActiveRecursively(true);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_PROP ){
            gui_Pause.active = true;
			DeactiveSuffleBtn();
			gui_Practice_Record.SetActiveRecursively(false);
			gui_Time.SetActiveRecursively(false);
			gui_AddTime_Tips.SetActiveRecursively(false);
            gui_Score_Num.SetActiveRecursively(false);
			gui_Text_Socre.SetActiveRecursively(true);
			ChangePositionY(gui_Text_Socre,0.0f);
			gui_Text_High_Score.SetActiveRecursively(true);
			ChangePositionY(gui_Text_High_Score,0.072f);
			gui_Prop_Bar.SetActiveRecursively(true);
			gui_Level.SetActiveRecursively(true);
			TheDataManger.AdjustSlideBar(1.0f);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_TIME ){
			gui_Count_Down.active = true;
			gui_Pause.active = true;
			gui_Skip_Btn.active = true;
			// In timed mode the skip button is visible but disabled when a round starts.
			skip_btn.setEnable(false);
			DeactiveSuffleBtn();
			gui_Practice_Record.SetActiveRecursively(false);
			gui_Prop_Bar.SetActiveRecursively(false);
			gui_Time.SetActiveRecursively(true);
            gui_Score_Num.SetActiveRecursively(true);
			gui_Text_Socre.SetActiveRecursively(true);
			ChangePositionY(gui_Text_Socre,0.02f);
			gui_Text_High_Score.SetActiveRecursively(true);
			ChangePositionY(gui_Text_High_Score,0.09f);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER){
            gui_Pause.active = true;
			gui_Practice_Record.SetActiveRecursively(false);
			gui_Prop_Bar.SetActiveRecursively(false);
			gui_Player_One_score.SetActiveRecursively(true);
			gui_Player_Two_score.SetActiveRecursively(true);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT){
            gui_Pause.active = true;
            gui_Score_Num.SetActiveRecursively(true);
			gui_Text_Socre.SetActiveRecursively(true);
			gui_Remain_Shots.SetActiveRecursively(true);
			gui_Text_High_Score.SetActiveRecursively(true);
			ChangePositionY(gui_Text_Socre,0.02f);
			ChangePositionY(gui_Text_High_Score,0.09f);
		}
	}

	
	/// <summary>
	/// Changes only the z component; for legacy GUI textures this sets drawing order, with higher z
	/// drawn in front.
	/// </summary>
	private void SetGUILayer(GameObject theobject,float layer){
		Vector3 temp = theobject.transform.position;
		temp.z = layer;
		theobject.transform.position = temp;
	}
	
	/// <summary>
	/// Opens the practice defender chooser over a near-frozen game, with timeScale at 0.000001
	/// rather than 0 and the pause button disabled. The three digits show count-1, count and
	/// count+1 through ShowDigit, so a count of 0 shows 6, 0, 1.
	/// </summary>
	private void HitSuffle(){
		GameState.setToPause();
		Time.timeScale = 0.000001f;
		gui_Background.SetActiveRecursively(true);
		pause_Button.setEnable(false);
        gui_ChoseDefender.SetActiveRecursively(true);
		gui_Pratice_Button.SetActiveRecursively(true);
		ShowDigit(gui_Digit_Selected, currentDefenderCount);
		ShowDigit(gui_Digit_Left, currentDefenderCount-1);
		ShowDigit(gui_Digit_Right, currentDefenderCount+1);
		ChangePositionY(gui_ChoseDefender,TheSuffleChoseDefenderY);
	}
	
	/// <summary>
	/// Closes the chooser and starts a fresh practice game with the chosen count. GameState leaves
	/// pause and timeScale returns to 1 before the new-game state is set.
	/// </summary>
	private void HitPraticeButton(){
		pratice_start_Button.isClick=false;
		gui_Background.SetActiveRecursively(false);
		gui_ChoseDefender.SetActiveRecursively(false);
		gui_Pratice_Button.SetActiveRecursively(false);
		pause_Button.setEnable(true);
		suffle_Button.setEnable(true);
		select_num_btn.setEnable(true);
		GameState.pauseBack();
		Time.timeScale = 1f;
		GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
	}
	
	/// <summary>
	/// Update calls this for chose_Right_Button, the flag cleared first; it raises the count with
	/// wrap, so 6 becomes 0. The flag is cleared before the animation guard, so a click during a
	/// word animation is dropped, not queued. Speed is 2 / timeScale because the chooser runs at
	/// timeScale 0.000001, which makes the 0.5 s clip play in 0.25 s of real time.
	/// </summary>
	private void HitChoseLeftButton(){
		chose_Right_Button.isClick=false;
		if(WordAnimation.animationing){
			return;
		}
		currentDefenderCount++;
		if(currentDefenderCount>=MAX_DEFENDER_NUM){
			currentDefenderCount=currentDefenderCount-MAX_DEFENDER_NUM;
		}
		ShowDigit(gui_Digit_Left, currentDefenderCount-1);
		ShowDigit(gui_Digit_Selected, currentDefenderCount);
		gui_Digit_Left.animation["RightLeft22"].speed = 2.0f/Time.timeScale;
		gui_Digit_Left.animation.Play("RightLeft22");
		gui_Digit_Selected.animation["RightLeft11"].speed = 2.0f/Time.timeScale;
		gui_Digit_Selected.animation.Play("RightLeft11");
		
		ShowSelectNum();
		
	}
	
	/// <summary>
	/// Second half of leaving the achievement menu, 0.5 s after its move-out animation. TYPE_MAIN
	/// goes back to the main interface; any other type builds the chosen list and slides it in. The
	/// category buttons are re-enabled here in every case.
	/// </summary>
	IEnumerator AcheivementMoveOutDelay(int type){
		yield return new WaitForSeconds(0.5f);
		acheivement_Target_Button.setEnableAndAppearanceNotChange(true);
		acheivement_User_Button.setEnableAndAppearanceNotChange(true);
		acheivment_Timed_Button.setEnableAndAppearanceNotChange(true);
		
		if(type == TYPE_MAIN)
		{
			DeactiveAcheivement();
			ActiveInterface();
			sceneMoveIn();
		}
		else if(type == TYPE_ACHIVEMENT)
		{
			ActiveShowAcheivement();
			InitShowList(ShowListIndex.ACHIEVEMENTS);
			gui_Show_Acheivement.animation.Play("AcheivementMoveIn");
			StartCoroutine(AcheivementShowMoveInDelay(type));
		}
		else if(type == TYPE_TIMED)
		{
			ActiveShowTimedScore();
			InitShowList(ShowListIndex.TIMED);
			gui_Show_Timed_Score.animation.Play("AcheivementMoveIn");
			StartCoroutine(AcheivementShowMoveInDelay(type));
		}
		else
		{
			ActiveShowTargetScore();
			InitShowList(ShowListIndex.TARGET);
			gui_Show_Target_Score.animation.Play("AcheivementMoveIn");
			StartCoroutine(AcheivementShowMoveInDelay(type));
		}
	}
	
	/// <summary>
	/// Set by AcheivementShowMoveInDelay once a list has finished sliding in, and cleared when its
	/// move-out starts; ListenShowListTouchEvent scrolls a list only while its flag is set.
	/// </summary>
	private bool isAtTheShowAchivement = false;
	private bool isAtTheShowTimedScore = false;
	private bool isAtTheShowTargetScore = false;
	/// <summary>
	/// Pixel-to-world factor for list scrolling, computed once when the class statics initialize: a
	/// drag of half the screen height moves a list one unit. With Screen.height at 800 it is
	/// 0.0025, so a 40-pixel drag moves 0.1.
	/// </summary>
	private static float LIST_SCREEN_COEFICIENT = 1.0f/(Screen.height*0.5f);
	private static float MIN_LIST_VELOCITY = 0.0005f;
	/// <summary>
	/// Flick velocity is clamped to ±MAX_LIST_VELOCITY per frame and set to 0 below
	/// MIN_LIST_VELOCITY. Above HIGH_SPEED_MOVE it slows by HIGH_SPEED_ACCELERATE per frame;
	/// otherwise it slows by LOW_SPEED_ACCELERATE.
	/// </summary>
	private static float MAX_LIST_VELOCITY = 0.1f;
	private static float BACK_COEFICIENT = 0.5f*LIST_SCREEN_COEFICIENT;
	private static float HIGH_SPEED_MOVE = 0.05f;
	private static float HIGH_SPEED_ACCELERATE = 0.0003f;
	private static float LOW_SPEED_ACCELERATE = 0.001f;
	
	/// <summary>
	/// Turns on touch scrolling only after the list's 0.5 s move-in, so early touches do not move a
	/// list that is still animating.
	/// </summary>
	IEnumerator AcheivementShowMoveInDelay(int type){
		yield return new WaitForSeconds(0.5f);
		if(type == TYPE_ACHIVEMENT ){
			isAtTheShowAchivement = true;
		}else if(type == TYPE_TIMED ){
			isAtTheShowTimedScore = true;
		}else{
			isAtTheShowTargetScore = true;
		}
	}
	
	/// <summary>
	/// Slides the open list out and stops its touch input at once; AcheivementShowMoveOutDelay then
	/// removes the list and brings the category buttons back.
	/// </summary>
	void AcheivementShowMoveOut (int type) {
		if(type == TYPE_ACHIVEMENT ){
			isAtTheShowAchivement = false;
			gui_Show_Acheivement.animation.Play("AcheivementMoveOut");
		}else if(type == TYPE_TIMED ){
			isAtTheShowTimedScore = false;
			gui_Show_Timed_Score.animation.Play("AcheivementMoveOut");
		}else{
			isAtTheShowTargetScore = false;
			gui_Show_Target_Score.animation.Play("AcheivementMoveOut");
		}
		StartCoroutine(AcheivementShowMoveOutDelay(type));
	}

	/// <summary>
	/// After 0.5 s, hides the list and its camera, then replays the category buttons' move-in; the
	/// buttons stay disabled until AchievementMoveIn enables them.
	/// </summary>
	IEnumerator AcheivementShowMoveOutDelay(int type){
		yield return new WaitForSeconds(0.5f);
		if(type == TYPE_ACHIVEMENT ){
			DeactiveShowAcheivement();
		}else if(type == TYPE_TIMED ){
			DeactiveShowTimedScore();
		}else{
			DeactiveShowTargetScore();
		}
		
		acheivement_Target_Button.setEnableAndAppearanceNotChange(false);
		acheivement_User_Button.setEnableAndAppearanceNotChange(false);
		acheivment_Timed_Button.setEnableAndAppearanceNotChange(false);
		
		gui_acheivement_Target.animation.Play("MoveIn11");
		gui_acheivement_User.animation.Play("MoveIn11");
		gui_acheivment_Timed.animation.Play("MoveIn11");
		StartCoroutine(AchievementMoveIn());
	}
	
	/// <summary>
	/// Finishes OptionsMoveOut after 0.5 s. TYPE_MAIN hides options and the ball picker and returns
	/// to the main menu; any other type opens the ball picker.
	/// </summary>
	IEnumerator OptionsMoveOutDelay(int type){
		yield return new WaitForSeconds(0.5f);
		if(type == TYPE_MAIN){
			target_Button.setEnableAndAppearanceNotChange(true);
			timed_Button.setEnableAndAppearanceNotChange(true);
			practice_Button.setEnableAndAppearanceNotChange(true);
			DeactiveOptions();
			DeactiveShowSelectBall();
			ActiveInterface();
			sceneMoveIn();
		}else{
			ShowSelectBall();
		}
	}
	
	/// <summary>
	/// Builds the ball picker from saved data. It scrolls to the page holding the saved ball,
	/// activates only that page's buttons, moves the marker, then locks or unlocks each ball. Balls
	/// 1 to 5 use lock overlays 0 to 4, while balls 6 and 7 use overlays 5 and 6 and need
	/// tournament bests at level indices 2 and 4. Ball 0 is neither locked nor unlocked here.
	/// isPauseHit goes false, which the Escape branch for TYPE_SELECTBALL requires.
	/// </summary>
	private void ShowSelectBall(){
		ActiveShowSelectBall();
		isPauseHit = false;
		gui_Select_Ball_UnLock_Tips.guiText.text = null;
		gui_Select_Ball_UnLock_Tips_Ex.guiText.text = null;
		gui_Select_Ball_UnLock_Tuo.active = false;
		select_ball_btn[0].setActive(true);
		select_ball_btn[1].setActive(true);
		select_ball_btn[2].setActive(true);
		select_ball_btn[3].setActive(true);
		select_ball_btn[4].setActive(true);
		select_ball_btn[5].setActive(true);
		select_ball_btn[6].setActive(true);
		select_ball_btn[7].setActive(true);
		int index = GameData.readSelectTexture();
		// Saved balls 3 and 5 open on page 1 (y 0.185), balls 6 and 7 on page 2 (y 0.37), and any
		// other ball on page 0. The arrow that would scroll past an end page is disabled.
		if(index == 3 || index == 5){
			gui_Show_Ball.transform.position = new Vector3(0.0f,0.185f,0.0f);
			currentSelectBallPosition = 1;
			select_ball_Up.setEnable(true);
			select_ball_Down.setEnable(true);
			select_ball_btn[0].setActive(false);
			select_ball_btn[1].setActive(false);
			select_ball_btn[6].setActive(false);
			select_ball_btn[7].setActive(false);
		}else if(index == 6 || index == 7){
			gui_Show_Ball.transform.position = new Vector3(0.0f,0.37f,0.0f);
			currentSelectBallPosition = 2;
			
			select_ball_Down.setEnable(false);
			select_ball_Up.setEnable(true);
			select_ball_btn[3].setActive(false);
			select_ball_btn[2].setActive(false);
			select_ball_btn[0].setActive(false);
			select_ball_btn[1].setActive(false);
			
		}else{
			gui_Show_Ball.transform.position = new Vector3(0.0f,0f,0.0f);
			currentSelectBallPosition = 0;
			select_ball_Up.setEnable(false);
			select_ball_Down.setEnable(true);

			select_ball_btn[4].setActive(false);
			select_ball_btn[5].setActive(false);
			select_ball_btn[6].setActive(false);
			select_ball_btn[7].setActive(false);
			
			
		}
		gui_Show_Select_Current.transform.localPosition = select_flag_position[index];
		
		for(int i=1; i<6;i++){
			// For example, ball 1 opens when getScore(0, 0) is 10000 or more, or when the target
			// level is 6 or more.
			if(GameData.getScore(0,0) > TimeUnlockBallScore[i] || GameData.readTargetLevel() > TargetUnLockLevel[i]){
				gui_Show_Select_X_3[i-1].guiTexture.texture = null;
				select_ball_btn[i].setEnable(true);
			}else{
				gui_Show_Select_X_3[i-1].guiTexture.texture = SelectSuo;
				select_ball_btn[i].setEnable(false);
			}
		}
		
		if(GameData.readTournamnet(2)>=unlocksValue[2]){
			gui_Show_Select_X_3[5].guiTexture.texture = null;
			select_ball_btn[6].setEnable(true);
		}else{
			gui_Show_Select_X_3[5].guiTexture.texture = SelectSuo;
			select_ball_btn[6].setEnable(false);
		}
		
		if(GameData.readTournamnet(4)>=unlocksValue[4]){
			gui_Show_Select_X_3[6].guiTexture.texture = null;
			select_ball_btn[7].setEnable(true);
		}else{
			gui_Show_Select_X_3[6].guiTexture.texture = SelectSuo;
			select_ball_btn[7].setEnable(false);
		}
	}
	
	/// <summary>
	/// Starts leaving the options page. It disables the four buttons and plays MoveOut1 for
	/// TYPE_MAIN, or MoveOut11 for the ball picker, which it also marks as the current page.
	/// OptionsMoveOutDelay completes the change.
	/// </summary>
	void OptionsMoveOut (int type) {
		options_Music_Button.setEnableAndAppearanceNotChange(false);
		options_Sound_Button.setEnableAndAppearanceNotChange(false);
		options_Reset_Button.setEnableAndAppearanceNotChange(false);
		options_selectBall_Button.setEnableAndAppearanceNotChange(false);
		if(type == TYPE_MAIN)
		{
			gui_options_Music.animation.Play("MoveOut1");
			gui_options_Sound.animation.Play("MoveOut1");
			gui_options_Reset.animation.Play("MoveOut1");
			gui_Options_SelectBall.animation.Play("MoveOut1");
		}else{
			gui_options_Music.animation.Play("MoveOut11");
			gui_options_Sound.animation.Play("MoveOut11");
			gui_options_Reset.animation.Play("MoveOut11");
			gui_Options_SelectBall.animation.Play("MoveOut11");
			currentShowOptionsType = TYPE_SELECTBALL;
		}
		StartCoroutine(OptionsMoveOutDelay(type));
	}
	
	/// <summary>
	/// Starts leaving the achievement menu, toward the main menu (MoveOut1) or toward a list
	/// (MoveOut11); AcheivementMoveOutDelay completes the move after 0.5 s.
	/// </summary>
	void AcheivementMoveOut (int type) {
		acheivement_Target_Button.setEnableAndAppearanceNotChange(false);
		acheivement_User_Button.setEnableAndAppearanceNotChange(false);
		acheivment_Timed_Button.setEnableAndAppearanceNotChange(false);
		if(type == TYPE_MAIN){
			gui_acheivement_Target.animation.Play("MoveOut1");
			gui_acheivement_User.animation.Play("MoveOut1");
			gui_acheivment_Timed.animation.Play("MoveOut1");
		}else{
			gui_acheivement_Target.animation.Play("MoveOut11");
			gui_acheivement_User.animation.Play("MoveOut11");
			gui_acheivment_Timed.animation.Play("MoveOut11");
		}
		StartCoroutine(AcheivementMoveOutDelay(type));
	}
	
	/// <summary>
	/// Enables the main menu's buttons once the move-in has had MOVE_IN_DURYING_TIME to finish.
	/// </summary>
	IEnumerator sceneMoveInDelay(){
		yield return new WaitForSeconds(MOVE_IN_DURYING_TIME);
		target_Button.setEnableAndAppearanceNotChange(true);
		timed_Button.setEnableAndAppearanceNotChange(true);
		practice_Button.setEnableAndAppearanceNotChange(true);
		two_Player_Button.setEnableAndAppearanceNotChange(true);
		tournament_Button.setEnableAndAppearanceNotChange(true);
		help_btn.setEnable(true);
		achievemnet_Button.setEnable(true);
		options_Button.setEnable(true);
	}
	
	
	/// <summary>
	/// Leaves the main menu. Every main button is disabled before the move-out animations start, so
	/// a second choice cannot begin during them; sceneMoveOutDelay acts after
	/// MOVE_OUT_DURYING_TIME.
	/// </summary>
	void sceneMoveOut(int type) {
		target_Button.setEnableAndAppearanceNotChange(false);
		timed_Button.setEnableAndAppearanceNotChange(false);
		practice_Button.setEnableAndAppearanceNotChange(false);
		two_Player_Button.setEnableAndAppearanceNotChange(false);
		tournament_Button.setEnableAndAppearanceNotChange(false);
		help_btn.setEnable(false);
		achievemnet_Button.setEnable(false);
		options_Button.setEnable(false);
		gui_Target.animation.Play("TargetMoveOut");
		gui_Timed.animation.Play("TimedMoveOut");
		gui_Practice.animation.Play("PracticeMoveOut");
		gui_2Player.animation.Play("2PlayerMoveOut");
		gui_Tournament.animation.Play("TournamentMoveOut");
		StartCoroutine(sceneMoveOutDelay(type));
	}
	
	/// <summary>
	/// Routes to the chosen screen once the menu is off. A non-tournament mode goes to the help
	/// dialog while help is still pending, else to the start animation on that mode's first
	/// opening, else straight to a new round; tournament goes to level selection. Only the target,
	/// timed, practice and two-player buttons are re-enabled here; the rest wait for
	/// sceneMoveInDelay.
	/// </summary>
	IEnumerator sceneMoveOutDelay(int type){
		yield return new WaitForSeconds(MOVE_OUT_DURYING_TIME);
		target_Button.setEnableAndAppearanceNotChange(true);
		timed_Button.setEnableAndAppearanceNotChange(true);
		practice_Button.setEnableAndAppearanceNotChange(true);
		two_Player_Button.setEnableAndAppearanceNotChange(true);
		DeactiveInterface();
		if(type == MAIN_SCENCE_TYPE ){
			if (currentActivity != null) {
				currentActivity.Call("internalHideFeatureView");
			}
			AudioController.stopSound(AUDIO_NAME.Music_Menu);
			AudioController.playSound(AUDIO_NAME.Environment);
			if(GameMode.GetGameMode() != GameMode.Mode.MODE_TOURNAMENT ){
				if(GameData.readPlayHelp()){
					GameMode.SetGameMode(GameMode.Mode.MODE_HELP);
					GameState.setState(GameState.State.GAME_STATUS_GAME_HELP);
					HelpState.setState(HelpState.State.HELP_SURE_DLG);
					TheDataManger.setHitHelpBtnInHelpScence(false);
				}else if( TheDataManger.getIsFirstOpenGame((int)GameMode.GetGameMode() )){
                    GameState.setState(GameState.State.GAME_STAUS_START_ANIMATION);
					TheDataManger.setIsFirstOpenGame((int)GameMode.GetGameMode() );
				}else{
					GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
				}
			}else{
				GameState.setState(GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT);
			}
		}else if(type == ACHIEMENT_SCENCE_TYPE ){
			ActiveAcheivement();
			acheivement_Target_Button.setEnableAndAppearanceNotChange(false);
			acheivement_User_Button.setEnableAndAppearanceNotChange(false);
			acheivment_Timed_Button.setEnableAndAppearanceNotChange(false);
			gui_acheivement_Target.animation.Play("MoveIn1");
			gui_acheivement_User.animation.Play("MoveIn1");
			gui_acheivment_Timed.animation.Play("MoveIn1");
			StartCoroutine(AchievementMoveIn());
		}else if(type == OPTIONS_SCENCE_TYPE){
			ActiveOptions();
			currentShowOptionsType = TYPE_OPTIONS;
			options_Music_Button.setEnableAndAppearanceNotChange(false);
			options_Sound_Button.setEnableAndAppearanceNotChange(false);
			options_Reset_Button.setEnableAndAppearanceNotChange(false);
			options_selectBall_Button.setEnableAndAppearanceNotChange(false);
			gui_options_Music.animation.Play("MoveIn1");
			gui_options_Sound.animation.Play("MoveIn1");
			gui_options_Reset.animation.Play("MoveIn1");
			gui_Options_SelectBall.animation.Play("MoveIn1");
			StartCoroutine(OptionsMoveIn());
		}else{
			if (currentActivity != null) {
				currentActivity.Call("internalHideFeatureView");
			}
			AudioController.stopSound(AUDIO_NAME.Music_Menu);
			AudioController.playSound(AUDIO_NAME.Environment);
			GameMode.SetGameMode(GameMode.Mode.MODE_HELP);
			GameState.setState(GameState.State.GAME_STATUS_GAME_HELP);
			HelpState.setState(HelpState.State.HELP_START);
			TheDataManger.setHitHelpBtnInHelpScence(true);
		}
	}
	
	/// <summary>
	/// Goes back from the ball picker to the options buttons with MoveIn11; the buttons stay
	/// disabled until OptionsMoveIn enables them.
	/// </summary>
	private void OptionsReturn(){
		options_Music_Button.setEnableAndAppearanceNotChange(false);
		options_Sound_Button.setEnableAndAppearanceNotChange(false);
		options_Reset_Button.setEnableAndAppearanceNotChange(false);
		options_selectBall_Button.setEnableAndAppearanceNotChange(false);
		gui_options_Music.animation.Play("MoveIn11");
		gui_options_Sound.animation.Play("MoveIn11");
		gui_options_Reset.animation.Play("MoveIn11");
		gui_Options_SelectBall.animation.Play("MoveIn11");
		currentShowOptionsType = TYPE_OPTIONS;
		StartCoroutine(OptionsMoveIn());
	}
	
	/// <summary>
	/// Re-enables the achievement category buttons and allows Escape again once their move-in has
	/// had 0.5 s.
	/// </summary>
	IEnumerator AchievementMoveIn() {
		yield return new WaitForSeconds(OPTION_MOVE_OUT_DURYING_TIME);
		acheivement_Target_Button.setEnableAndAppearanceNotChange(true);
		acheivement_User_Button.setEnableAndAppearanceNotChange(true);
		acheivment_Timed_Button.setEnableAndAppearanceNotChange(true);
		isPauseHit = true;
	}
	
	/// <summary>
	/// Does the same for the options buttons, with the longer 1.2 s wait.
	/// </summary>
	IEnumerator OptionsMoveIn() {
		yield return new WaitForSeconds(MOVE_IN_DURYING_TIME);
		options_Music_Button.setEnableAndAppearanceNotChange(true);
		options_Sound_Button.setEnableAndAppearanceNotChange(true);
		options_Reset_Button.setEnableAndAppearanceNotChange(true);
		options_selectBall_Button.setEnableAndAppearanceNotChange(true);
		isPauseHit = true;
	}
	
	
	/// <summary>
	/// Builds the four digit slide clips from the digits' current pixel insets, so each clip moves
	/// a digit between two slot rectangles over 0.5 s, whatever the layout. RightLeft11 carries the
	/// selected digit from the right slot's rectangle to its own, and RightLeft22 carries the left
	/// digit from the centre slot to the left one. It must run before any digit moves, since it
	/// reads their rest positions.
	/// </summary>
	private void InitAnmination(){
		
		AnimationState state1 = gui_Digit_Selected.animation["RightLeft11"];
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.x", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Right.guiTexture.pixelInset.x),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.x)
						));
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.y", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Right.guiTexture.pixelInset.y),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.y)
						));
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.width", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Right.guiTexture.pixelInset.width),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.width)
						));
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.height", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Right.guiTexture.pixelInset.height),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.height)
						));
		
		
		
		AnimationState state2 = gui_Digit_Left.animation["RightLeft22"];
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.x", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.x),
						new Keyframe(0.5f, gui_Digit_Left.guiTexture.pixelInset.x)
						));
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.y", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.y),
						new Keyframe(0.5f, gui_Digit_Left.guiTexture.pixelInset.y)
						));
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.width", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.width),
						new Keyframe(0.5f, gui_Digit_Left.guiTexture.pixelInset.width)
						));
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.height", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.height),
						new Keyframe(0.5f, gui_Digit_Left.guiTexture.pixelInset.height)
						));
		
		state1 = gui_Digit_Selected.animation["LeftRight11"];
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.x", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Left.guiTexture.pixelInset.x),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.x)
						));
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.y", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Left.guiTexture.pixelInset.y),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.y)
						));
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.width", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Left.guiTexture.pixelInset.width),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.width)
						));
		state1.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.height", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Left.guiTexture.pixelInset.height),
						new Keyframe(0.5f, gui_Digit_Selected.guiTexture.pixelInset.height)
						));
		
		state2 = gui_Digit_Right.animation["LeftRight22"];
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.x", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.x),
						new Keyframe(0.5f, gui_Digit_Right.guiTexture.pixelInset.x)
						));
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.y", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.y),
						new Keyframe(0.5f, gui_Digit_Right.guiTexture.pixelInset.y)
						));
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.width", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.width),
						new Keyframe(0.5f, gui_Digit_Right.guiTexture.pixelInset.width)
						));
		state2.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.height", new AnimationCurve(
						new Keyframe(0.0f, gui_Digit_Selected.guiTexture.pixelInset.height),
						new Keyframe(0.5f, gui_Digit_Right.guiTexture.pixelInset.height)
						));
		
		
		
	}
	
	/// <summary>
	/// Update calls this for chose_Left_Button; it lowers the count with wrap, so 0 becomes 6, and
	/// plays the mirrored LeftRight clips. Dropped clicks and speed scaling work as in
	/// HitChoseLeftButton.
	/// </summary>
	private void HitChoseRightButton(){
		chose_Left_Button.isClick = false;
		if(WordAnimation.animationing){
			return;
		}
		
		currentDefenderCount--;
		if(currentDefenderCount<0){
			currentDefenderCount = currentDefenderCount + MAX_DEFENDER_NUM;
		}
		ShowDigit(gui_Digit_Right, currentDefenderCount+1);
		ShowDigit(gui_Digit_Selected, currentDefenderCount);
		gui_Digit_Right.animation["LeftRight22"].speed = 2.0f/Time.timeScale;
		gui_Digit_Right.animation.Play("LeftRight22");
		gui_Digit_Selected.animation["LeftRight11"].speed = 2.0f/Time.timeScale;
		gui_Digit_Selected.animation.Play("LeftRight11");
		
		ShowSelectNum();
	}
	
	private void ChangePositionY(GameObject theObject,float y){
		Vector3 temp = theObject.transform.position;
		temp.y = y;
		theObject.transform.position =temp;
	}
	
	private void ChangePositionX(GameObject theObject,float x){
		Vector3 temp = theObject.transform.position;
		temp.x = x;
		theObject.transform.position =temp;
	}
	
	/// <summary>
	/// Restarts the current mode from the pause menu. The flag is cleared before the word-animation
	/// guard, so a retry during one is dropped. The pause dialog then hides, the mode gets its
	/// restart state and timeScale returns to 1. Timed mode refills the clock to 60 and restarts
	/// it, and practice resets DataManger first.
	/// </summary>
	private void HitRetryButton(){
		if (currentActivity != null) {
			currentActivity.Call("internalHideFeatureView");
		}
		retry_Button.isClick=false;
		if(WordAnimation.animationing){
			return;
		}
		AudioController.stopAllSounds();
		AudioController.playSound(AUDIO_NAME.Environment);
		gui_Background.SetActiveRecursively(false);
		gui_ChoseDefender.SetActiveRecursively(false);
		gui_Retry_Button.SetActiveRecursively(false);
		gui_Continue_Button.SetActiveRecursively(false);
		gui_Menu_Button.SetActiveRecursively(false);
		gui_SelectLevel_Button.SetActiveRecursively(false);
		if( GameMode.GetGameMode() == GameMode.Mode.MODE_TIME ){
			isCountTimePause = true;
			countTime = challengeTotalTime;
			countTimeFloat = challengeTotalTime;
			GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE ){
			suffle_Button.setEnable(true);
			select_num_btn.setEnable(true);
			TheDataManger.Reset();
			GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_PROP ){
			GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_HELP){
			DeactiveGuiHelp();
			GameState.setState(GameState.State.GAME_STATUS_GAME_HELP);
			HelpState.setState(HelpState.State.HELP_START);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER){
			// StopCoroutine with a string stops only coroutines that were started by name, which
			// is how twoPlayerStartAnimation starts wait; stopping it keeps the turn banner from
			// appearing after the retry.
			base.StopCoroutine("wait");
			gui_Two_Player_GamePoint_Anim.animation.Stop();
			gui_Two_Player_GamePoint_Anim.SetActiveRecursively(false);
			gui_Two_Player_Turn_Anim.animation.Stop();
			gui_Two_Player_Turn_Anim.SetActiveRecursively(false);
			GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT){
			GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
		}
		pause_Button.setEnable(true);
		Time.timeScale = 1.0f;
	}
	
	/// <summary>
	/// Resumes from pause with the time scale saved before pausing. The timed clock restarts unless
	/// the state cached at pause was GAME_STATUS_ANIMATIONING.
	/// </summary>
	private void HitContinueButton(){
		if (currentActivity != null) {
			currentActivity.Call("internalHideFeatureView");
		}
		AudioController.resumeSounds();
		continue_Button.isClick=false;
		gui_Background.SetActiveRecursively(false);
		gui_ChoseDefender.SetActiveRecursively(false);
		gui_Retry_Button.SetActiveRecursively(false);
		gui_Continue_Button.SetActiveRecursively(false);
		gui_Menu_Button.SetActiveRecursively(false);
		gui_SelectLevel_Button.SetActiveRecursively(false);
		pause_Button.setEnable(true);
		suffle_Button.setEnable(true);
		select_num_btn.setEnable(true);
		skip_btn.returnEnable();
		if(GameState.getCacheState() != GameState.State.GAME_STATUS_ANIMATIONING){
			isCountTimePause = true;
		}
		GameState.pauseBack();
		Time.timeScale = GameState.getBeforePauseTimeScale();		
	}
	
	/// <summary>
	/// Parks both tip labels at x -1 before deactivating them.
	/// </summary>
	private void DeactiveHelpTextTips(){
		gui_Help_Text_Tips.transform.position = new Vector3(-1,0,0);
		gui_Help_Text_Tips_Ex.transform.position = new Vector3(-1,0,0);
		gui_Help_Text_Tips.SetActiveRecursively(false);
		gui_Help_Text_Tips_Ex.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Shows a mode's introduction tips once. The saved flag is cleared before the text is set, so
	/// the tips stay hidden for that mode while the saved flag remains false.
	/// </summary>
	private void ActiveHelpTextTips(){
		if(GameData.readTips((int)GameMode.GetGameMode()))
		{
			GameData.saveTips((int)GameMode.GetGameMode(), false);
			if(GameMode.GetGameMode() == GameMode.Mode.MODE_TIME){
				
				gui_Help_Text_Tips.SetActiveRecursively(true);
				gui_Help_Text_Tips.transform.position = new Vector3(0.5f,0.5f,0);
				gui_Help_Text_Tips.guiText.text = "Free kicks! Only limit is TIME!";
			}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_PROP ){
                gui_Help_Text_Tips.SetActiveRecursively(true);
				gui_Help_Text_Tips_Ex.SetActiveRecursively(true);
				gui_Help_Text_Tips.transform.position = new Vector3(0.5f,0.5f,0);
				gui_Help_Text_Tips.guiText.text = "Game over when red ENERGY BAR is empty.";
				gui_Help_Text_Tips_Ex.transform.position = new Vector3(0.5f,0.46f,0);
				gui_Help_Text_Tips_Ex.guiText.text = "Try to reach higher LEVEL!";
			}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE ){
                gui_Help_Text_Tips.SetActiveRecursively(true);
				gui_Help_Text_Tips_Ex.SetActiveRecursively(true);
				gui_Help_Text_Tips.transform.position = new Vector3(0.5f,0.5f,0);
				gui_Help_Text_Tips.guiText.text = "Choose the NUMBER of defenders.";
				gui_Help_Text_Tips_Ex.transform.position = new Vector3(0.5f,0.46f,0);
				gui_Help_Text_Tips_Ex.guiText.text = "SHUFFLE to rearrange them!";
			}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER ){
                gui_Help_Text_Tips.SetActiveRecursively(true);
				gui_Help_Text_Tips_Ex.SetActiveRecursively(true);
				gui_Help_Text_Tips.transform.position = new Vector3(0.5f,0.5f,0);
				gui_Help_Text_Tips.guiText.text = "Player who first reaches the target score or";
				gui_Help_Text_Tips_Ex.transform.position = new Vector3(0.5f,0.46f,0);
				gui_Help_Text_Tips_Ex.guiText.text = "higher with a least of 2-point lead, wins.";
			}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT ){
                gui_Help_Text_Tips.SetActiveRecursively(true);
				gui_Help_Text_Tips_Ex.SetActiveRecursively(true);
				gui_Help_Text_Tips.transform.position = new Vector3(0.5f,0.5f,0);
				gui_Help_Text_Tips.guiText.text = "You have limited number of shots. ";
				gui_Help_Text_Tips_Ex.transform.position = new Vector3(0.5f,0.46f,0);
				gui_Help_Text_Tips_Ex.guiText.text = "Take the chance to advance!";
			}
		}
	}
	
	private void ShowSelectNum(){
		gui_Selcet_Num.GetComponent<ShowNum>().show(currentDefenderCount, -1, UIUtil.NumberAlignment.Middle);
	}
	
	private void DeactiveSuffleBtn(){
		gui_Suffle_Btn.SetActiveRecursively(false);
	}
	
	private void ActiveSuffleBtn(){
		gui_Suffle_Btn.SetActiveRecursively(true);
		gui_Selcet_Num.GetComponent<ShowNum>().show(currentDefenderCount, 0, UIUtil.NumberAlignment.Middle);
	}
	
	/// <summary>
	/// Panel helpers share one pattern: deactivation first parks the object at x -1, outside the
	/// 0..1 viewport range that GUI textures use, and then deactivates it; activation reverses the
	/// order.
	/// </summary>
	private void DeactiveGameing(){
		gui_Gameing.transform.position = new Vector3(-1,0,0);
		gui_Gameing.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Activates only the root object, not its children, so deactiveMainObjects can decide which
	/// HUD parts show.
	/// </summary>
	private void ActiveGameing(){
		gui_Gameing.active = true;
		gui_Gameing.transform.position = new Vector3(0,0,0);
	}
	
	private void DeacticeGameResult(){
		gui_GameResult.transform.position = new Vector3(-1,0,0);
		gui_GameResult.SetActiveRecursively(false);
	}
	
	private void ActiveGameResult(){
		gui_GameResult.SetActiveRecursively(true);
		gui_GameResult.transform.position = new Vector3(0,0,0);
	}
	
	private void DeactiveInterface(){
		gui_Interface.transform.position = new Vector3(-1,0,0);
		gui_Interface.SetActiveRecursively(false);
	}
	
	private void ActiveInterface(){
		gui_Interface.SetActiveRecursively(true);
		gui_Interface.transform.position = new Vector3(0,0,0);
	}
	
	private void DeactiveOptions(){
		gui_Options.transform.position = new Vector3(-1,0,0);
		gui_Options.SetActiveRecursively(false);
	}
	
	private void ActiveOptions(){
		gui_Options.SetActiveRecursively(true);
		gui_Options.transform.position = new Vector3(0,0,0);
		SetOptionsSoundAndMusicTextture();
	}
	
	private void DeactiveAcheivement(){
		gui_Acheivement.transform.position = new Vector3(-1,0,0);
		gui_Acheivement.SetActiveRecursively(false);
	}
	
	private void ActiveAcheivement(){
		gui_Acheivement.SetActiveRecursively(true);
		gui_Acheivement.transform.position = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// List screens draw through show_List_Camera, so each list turns the camera on with itself and
	/// off again when hidden.
	/// </summary>
	private void ActiveShowAcheivement(){
		show_List_Camera.SetActiveRecursively(true);
		gui_Show_Acheivement.SetActiveRecursively(true);
	}
	
	private void DeactiveShowAcheivement(){
		gui_Show_Acheivement.SetActiveRecursively(false);
		show_List_Camera.SetActiveRecursively(false);
	}
	
	private void ActiveShowTimedScore(){
		show_List_Camera.SetActiveRecursively(true);
		gui_Show_Timed_Score.SetActiveRecursively(true);
	}

	private void DeactiveShowTimedScore(){
		gui_Show_Timed_Score.SetActiveRecursively(false);
		show_List_Camera.SetActiveRecursively(false);
	}
	
	
	private void ActiveShowTargetScore(){
		ActiveListCamera();
		gui_Show_Target_Score.SetActiveRecursively(true);
	}
	
	private void DeactiveShowSelectBall(){
		gui_Show_Select_Ball.transform.position = new Vector3(-1,0,0);
		gui_Show_Select_Ball.SetActiveRecursively(false);
	}
	
	private void ActiveShowSelectBall(){
		gui_Show_Select_Ball.SetActiveRecursively(true);
		gui_Show_Select_Ball.transform.position = new Vector3(0,0,0);
	}
	
	private void DeactiveShowTargetScore(){
		DeactiveListCamera();
		gui_Show_Target_Score.SetActiveRecursively(false);
	}

	private void ActiveListCamera(){
		show_List_Camera.SetActiveRecursively(true);
	}
	
	private void DeactiveListCamera(){
		show_List_Camera.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Like ActiveGameing, this turns on only the root; the help widgets are turned on one by one
	/// in setHelpState.
	/// </summary>
	private void ActiveGuiHelp(){
		gui_help.active = true;
		gui_help.transform.position = new Vector3(0,0,0);
	}
	
	private void DeactiveGuiHelp(){
		gui_help.transform.position = new Vector3(-1,0,0);
		gui_help.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// SwipControl.DeactiveImage runs on every opening of level selection, while SetUp runs once in
	/// Init.
	/// </summary>
	private void ActiveTournamentLevelSelect(){
		TouranmentCamera.SetActiveRecursively(true);
		gui_Tournament_Level_Select.SetActiveRecursively(true);
		gui_Tournament_Level_Select.GetComponent<SwipControl>().DeactiveImage();
		gui_Tournament_Level_Select.transform.position = new Vector3(0,0,0);
	}
	
	private void DeactiveTournamentLevelSelect(){
		gui_Tournament_Level_Select.transform.position = new Vector3(-1,0,0);
		gui_Tournament_Level_Select.SetActiveRecursively(false);
		TouranmentCamera.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Disables the four options buttons while the reset confirmation is open, so only its yes and
	/// no buttons act; DeactiveResetTips restores them.
	/// </summary>
	private void ActiveResetTips(){
		options_Music_Button.setEnable(false);
		options_Sound_Button.setEnable(false);
		options_Reset_Button.setEnable(false);
		options_selectBall_Button.setEnable(false);
		gui_Reset_Tips.SetActiveRecursively(true);
		gui_Reset_Tips.transform.position = new Vector3(0,0,0);
	}
	
	private void DeactiveResetTips(){
		options_Music_Button.setEnable(true);
		options_Sound_Button.setEnable(true);
		options_Reset_Button.setEnable(true);
		options_selectBall_Button.setEnable(true);
		gui_Reset_Tips.transform.position = new Vector3(-1,0,0);
		gui_Reset_Tips.SetActiveRecursively(false);
	}
	
	public void quitGameState(GameState.State state){
		switch(state){
		case GameState.State.GAME_STATUS_FLICK_BALL:
			break;
		case GameState.State.GAME_STATUS_PREPARE:
			break;
		case GameState.State.GAME_STATUS_GAME_OVER:
			break;
		case GameState.State.GAME_STATUS_BALL_FLYING:
			break;
		case GameState.State.GAME_STATUS_NEW_GAME:
			break;
		case GameState.State.GAME_STAUS_GAME_RESULT:
			break;
		}
	}
	
	/// <summary>
	/// Re-enables the defender-count button when play returns to the prepare state.
	/// </summary>
	public void returnGameState(GameState.State state){
		switch(state){
		case GameState.State.GAME_STATUS_PREPARE:
			select_num_btn.setEnable(true);
			break;
		case GameState.State.GAME_STATUS_GAME_OVER:
			break;
		}
	}
	
	
	/// <summary>
	/// Rewrites clip Camera2 so that x and z hold the camera's current position for 3 seconds, then
	/// plays it; the other properties animated by the clip keep their authored curves.
	/// </summary>
	public void generationCameraAnimation(){
		AnimationState temp = Camera.mainCamera.animation["Camera2"];
		temp.clip.SetCurve("", typeof(Transform), "localPosition.x", new AnimationCurve(
						new Keyframe(0.0f, Camera.mainCamera.transform.position.x), new Keyframe(3f, Camera.mainCamera.transform.position.x)
						));
		temp.clip.SetCurve("", typeof(Transform), "localPosition.z", new AnimationCurve(
						new Keyframe(0.0f, Camera.mainCamera.transform.position.z), new Keyframe(3f, Camera.mainCamera.transform.position.z)
						));
		Camera.mainCamera.animation.Play("Camera2");
	}
	
	private void tournamentSelect(){
		ActiveTournamentLevelSelect();
	}
	
	/// <summary>
	/// Shows the between-levels summary: the level score, the remaining energy and theCurrentScore,
	/// each drawn by ShowNum with 6 and right alignment. Pause stays disabled until Update handles
	/// the next button or Escape.
	/// </summary>
	private void targetLevelShow(){
		if (currentActivity != null) {
			currentActivity.Call("ShowAdmobs");
		}
		AudioController.playSound(AUDIO_NAME.LevelShow);
		gui_Target_Level_Show.SetActiveRecursively(true);
		pause_Button.setEnable(false);
		gui_Target_Level_Show_Score_Num.GetComponent<ShowNum>().show( TheDataManger.getCurrentLevelscore(),6, UIUtil.NumberAlignment.Right );
		gui_Target_Level_Show_Energy_Num.GetComponent<ShowNum>().show( TheDataManger.getCurrentRemainEngery(),6, UIUtil.NumberAlignment.Right );
		gui_Target_Level_Show_Shot_Num.GetComponent<ShowNum>().show( TheDataManger.theCurrentScore,6, UIUtil.NumberAlignment.Right );
	}
	
	/// <summary>
	/// Moves to the main menu after the startup delay computed in Init.
	/// </summary>
	IEnumerator StartUpDelayTimes(float times){
		yield return new WaitForSeconds(times);
		GameState.setState(GameState.State.GAME_STAUS_SHOW_MENU);
	}
	
	/// <summary>
	/// When DataManger reports a game point, plays the game-point banner first and delays the turn
	/// banner by 2 s; otherwise the turn banner is not delayed. The coroutine is started by name so
	/// that HitRetryButton can stop it.
	/// </summary>
	private void twoPlayerStartAnimation(){
		float theTime = 0;
		if(TheDataManger.isPlayGamePoint()){
			gui_Two_Player_GamePoint_Anim.SetActiveRecursively(true);
			gui_Two_Player_GamePoint_Anim.animation.Play();
			theTime = 2.0f;
		}
		StartCoroutine("wait", theTime);
	}
	
	/// <summary>
	/// Shows whose turn it is: getCurrentFlick() % 2 picks one of the two TurnNameTextur entries,
	/// alternating with every flick.
	/// </summary>
	IEnumerator wait(float time){
		yield return new WaitForSeconds(time);
		gui_Two_Player_Turn_Anim.SetActiveRecursively(true);
		gui_Two_Player_Turn_2.guiTexture.texture = TurnNameTextur[TheDataManger.getCurrentFlick()%2];
		gui_Two_Player_Turn_Anim.animation.Play();
	}
	
	/// <summary>
	/// Resets the tutorial to its first lesson and clears the camera lesson's frame counter.
	/// </summary>
	private void initHelpValue(){
		ActiveGuiHelp();
		pauseTime = 0;
		helpIndex = 0;
	}
	
	/// <summary>
	/// Shows the widgets for each help step. HELP_ADJUST_CAMERA records the camera angles that
	/// OnHelp compares against, and HELP_FLICK_PREPARE loads lesson helpIndex. HELP_OVER hides the
	/// HUD and advances helpIndex, which OnHelp reads to choose between the next lesson and the
	/// finish tips.
	/// </summary>
	public void setHelpState(HelpState.State state){
		switch(state){
		case HelpState.State.HELP_SURE_DLG:
			gui_Help_Sure_Dlg.SetActiveRecursively(true);
			break;
		case HelpState.State.HELP_START:
			gui_Game_Start_Tips.active = true;
			gui_Game_Start_Tips.guiText.text = "Tap to begin!";
			break;
		case HelpState.State.HELP_ADJUST_CAMERA:
			ActiveGameing();
			gui_Pause.active = true;
			pause_Button.setEnable(true);
			gui_Finger.SetActiveRecursively(true);
			gui_Finger.animation.wrapMode = WrapMode.Loop;
			
			gui_Finger.animation.Play( "FirstPlayMoveCamera");
			gui_Help_Info.active = true;
			gui_Help_Info.guiText.text = "Drag the top of screen to adjust camera";
			cameraAngel = Camera.mainCamera.transform.eulerAngles;
			break;
		case HelpState.State.HELP_FLICK_PREPARE:
			ActiveGameing();
			gui_Pause.active = true;
			pause_Button.setEnable(true);
			gui_Finger.SetActiveRecursively(true);
			gui_Finger.animation.wrapMode = WrapMode.Loop;
			gui_Finger.animation.Play(StrAnimation[helpIndex]);
			gui_Help_Info_Ex.active = true;
			gui_Help_Info_Ex.guiText.text = StrHelpTips[helpIndex];
			break;
		case HelpState.State.HELP_FLICK_KICK:
			gui_Finger.SetActiveRecursively(false);
			gui_Finger.animation.Stop();
			gui_Help_Info_Ex.active = false;
			break;
		case HelpState.State.HELP_OVER:
			DeactiveGameing();
			gui_Pause.active = false;
			helpIndex++;
			pauseTime = 0;
			break;
		}
	}
	
	
	/// <summary>
	/// Opens the defender chooser, in practice mode only.
	/// </summary>
	private void ShowSelectDefenderNum(){
		if(GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE){
			HitSuffle();
		}
	}
	
	/// <summary>
	/// Records the score and fills the results screen for the mode, hiding the widgets of the other
	/// modes. Target mode also saves the level it reached. Tournament saves the level's score
	/// first, so the best score shown and the unlock test include this game. Each branch plays the
	/// main camera's default animation.
	/// </summary>
	private void ShowGameResult(){
		if (currentActivity != null) {
			currentActivity.Call("ShowAdmobs");
		}
		DeactiveGameing();
		GameData.insertScores((int)GameMode.GetGameMode(), TheDataManger.theCurrentScore);
		if( GameMode.GetGameMode() == GameMode.Mode.MODE_TIME ){
			ActiveGameResult();
            gui_ResShow_Level.SetActiveRecursively(false);
			gui_Two_Player_Result.SetActiveRecursively(false);
			gui_Result_Select_Level_Menu.SetActiveRecursively(false);
			gui_Other_Result_Menu.SetActiveRecursively(false);
			gui_Other_Result_Retry.SetActiveRecursively(false);
			
			gui_Result_Title_2.guiTexture.texture = timed_texture;
			gui_Result_Title_3.guiTexture.texture = timed_text_texture;
			gui_Result_Score_3.GetComponent<ShowNum>().show(TheDataManger.theCurrentScore,5, UIUtil.NumberAlignment.Middle);
			gui_Result_High_Score_3.GetComponent<ShowNum>().show(GameData.getScore((int)GameMode.GetGameMode(),0),5, UIUtil.NumberAlignment.Middle);
			Camera.mainCamera.animation.Play();
		}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_PROP ){
			GameData.saveTargetLevel(TheDataManger.GetLevel());
			ActiveGameResult();
			gui_Two_Player_Result.SetActiveRecursively(false);
			gui_Result_Select_Level_Menu.SetActiveRecursively(false);
			gui_Other_Result_Menu.SetActiveRecursively(false);
			gui_Other_Result_Retry.SetActiveRecursively(false);
			
			gui_Result_Title_2.guiTexture.texture = target_texture;
			gui_Result_Title_3.guiTexture.texture = target_text_texture;
			gui_Result_Score_3.GetComponent<ShowNum>().show(TheDataManger.theCurrentScore,5, UIUtil.NumberAlignment.Middle);
			gui_Result_High_Score_3.GetComponent<ShowNum>().show(GameData.getScore((int)GameMode.GetGameMode(),0),5, UIUtil.NumberAlignment.Middle);
			gui_ResShow_Level_Num.GetComponent<ShowNum>().show(TheDataManger.GetLevel(),5, UIUtil.NumberAlignment.Left);
			Camera.mainCamera.animation.Play();
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER ){
			ActiveGameResult();
			gui_Result_Hight_Score.SetActiveRecursively(false);
			gui_Result_Score.SetActiveRecursively(false);
            gui_ResShow_Level.SetActiveRecursively(false);
		    gui_Result_Select_Level_Menu.SetActiveRecursively(false);
			gui_Two_Player_Result.SetActiveRecursively(true);
			gui_Other_Result_Menu.SetActiveRecursively(false);
			gui_Other_Result_Retry.SetActiveRecursively(false);
			
			gui_Result_Title_2.guiTexture.texture = two_Player_texture;
			gui_Result_Title_3.guiTexture.texture = two_Player_text_textture;
			gui_Two_Player_Result_3.GetComponent<ShowNum>().show( TheDataManger.GetPlayerTwoScore(),5, UIUtil.NumberAlignment.Left );
			gui_Two_Player_Result_4.GetComponent<ShowNum>().show(  TheDataManger.GetPlayerOneScore(),5, UIUtil.NumberAlignment.Right );
			gui_Two_Player_Result_7.guiTexture.texture = TurnNameTextur[TheDataManger.getWhoWin()];
			Camera.mainCamera.animation.Play();
		}else if( GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT){
			GameData.saveTournament(TheDataManger.getTournamnetLevel(), TheDataManger.theCurrentScore);
			ActiveGameResult();
			int tempSelectValue =  TheDataManger.getTournamnetLevel();
			// The next-level button opens only below level 5, and only when the stored best
			// reaches unlocksValue; level 2 with a best of 3600 against 3500 enables it.
			if(tempSelectValue<5 && (GameData.readTournamnet(tempSelectValue)>=unlocksValue[tempSelectValue]) ){
				result_other_menu_Button.setEnable(true);
			}else{
				result_other_menu_Button.setEnable(false);
			}
			
			gui_Two_Player_Result.SetActiveRecursively(false);
            gui_ResShow_Level.SetActiveRecursively(false);
			gui_Result_Menu.SetActiveRecursively(false);
			gui_Result_Retry.SetActiveRecursively(false);
			gui_Result_Title_2.guiTexture.texture = touranment_texture;
			gui_Result_Title_3.guiTexture.texture = touranment_text_textture;
			gui_Result_Score_3.GetComponent<ShowNum>().show(TheDataManger.theCurrentScore,5, UIUtil.NumberAlignment.Middle);
			gui_Result_High_Score_3.GetComponent<ShowNum>().show(GameData.readTournamnet(TheDataManger.getTournamnetLevel()),5, UIUtil.NumberAlignment.Middle);
			Camera.mainCamera.animation.Play();
		}
	}
	
	/// <summary>
	/// Startup order matters: objects are found while still active, digit clips are built from
	/// their rest positions, and then every panel is hidden before the main menu appears after the
	/// delay.
	/// </summary>
	private void Init () {
		InitObject();
		InitAnmination();
		DeactiveGameing();
		DeactiveOptions();
		DeactiveAcheivement();
		DeactiveShowAcheivement();
		DeactiveShowTargetScore();
		DeactiveShowTimedScore();
		DeactiveListCamera();
		DeacticeGameResult();
		DeactiveResetTips();
		DeactiveGuiHelp();
		DeactiveShowSelectBall();
		gui_Tournament_Level_Select.GetComponent<SwipControl>().SetUp();
		DeactiveTournamentLevelSelect();
		gui_Level.SetActiveRecursively(false);
		TheDataManger = DataManger.GetDataManger();
		float times = 0;
		if ( Application.platform != RuntimePlatform.WindowsEditor )
		{
			// Unity's UnityPlayer Java class, whose static currentActivity field gives the running
			// activity.
			jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			// The wait before the main menu is 5000 ms minus the left time
			// reported by the activity, in seconds. For example, 2000 left gives 3.0 s. In the
			// Windows editor there is no Android bridge, so the wait is 0 and currentActivity
			// stays null, which is why every activity call is null-checked.
			times = (5000 - currentActivity.Call<float>("internalGetLeftTime"))/1000f; 
		}
		StartCoroutine(StartUpDelayTimes(times));
	}
	
	/// <summary>
	/// Hides every menu, list, result and help panel, lays out the HUD again for the current mode,
	/// and stops both the timed clock and the camera animation.
	/// </summary>
	private void Reset () {
        ActiveGameing();
        deactiveMainObjects();
		DeactiveOptions();
		DeactiveAcheivement();
		DeactiveShowAcheivement();
		DeactiveShowTargetScore();
		DeactiveShowTimedScore();
		DeactiveListCamera();
		DeacticeGameResult();
		DeactiveResetTips();
		DeactiveShowSelectBall();
		DeactiveGuiHelp();
		DeactiveHelpTextTips();
		DeactiveTournamentLevelSelect();
		pause_Button.setEnable(true);
		isCountTimePause = false;
		Camera.mainCamera.animation.Stop();
	}
	
	/// <summary>
	/// Scroll state shared by all three lists, since only one is open at a time: position bounds
	/// from listInfo, velocity and deceleration for flicks, and the last drag delta.
	/// </summary>
	private float listVelocity;
	private float listAccelerate;
	private float listTopPos;
	private float listBottomPos;
	private float listMinPos;
	private float listMaxPos;
	private int listCount;
	private bool listHolding;
	private Vector2 listDeltaPos;
	private float listDeltaTime;
	private Vector3 tmpListPos;
	
	/// <summary>
	/// Swipe detection for the achievements list: a release counts as a flick only when it comes
	/// within maxSwipeTime seconds and covers more than minSwipeDist pixels vertically.
	/// </summary>
	private float startTime;
	private Vector2 startPos;
	public float lastSwipeTime = 0;
	public float comfortZone = 70.0f;
	public float minSwipeDist = 14.0f; 
	public float maxSwipeTime = 0.5f; 
	
	/// <summary>
	/// Sets scroll bounds from the bar count, the bar spacing and the number of bars visible, so
	/// the list can rise by the height of the bars that do not fit. Target: 0.125 × (10 - 7) =
	/// 0.375; achievements: 0.26 × (25 - 3.5) = 5.59. It also stops any motion.
	/// </summary>
	void listInfo(int count, float listBarStep, float listNumberInScreen) {
		listCount = count;
		listMinPos = listBottomPos = 0;
		listMaxPos = listTopPos = listBarStep*(count - listNumberInScreen);
		listStop();
	}
	
	/// <summary>
	/// Drag scroll: converts pixels to world units and clamps the result to the listInfo bounds.
	/// Bars are laid out downward from the container, so dragging up raises the container and
	/// reveals later bars.
	/// </summary>
	private void listMove(GameObject obj, float distance) {
		distance *= LIST_SCREEN_COEFICIENT;
		tmpListPos = obj.transform.position;
		tmpListPos.y += distance;
		if(tmpListPos.y < listMinPos) {
			tmpListPos.y = listMinPos;
		} else if(tmpListPos.y > listMaxPos) {
			tmpListPos.y = listMaxPos;
		}
		obj.transform.position = tmpListPos;
	}
	
	/// <summary>
	/// Holds the list still; listUpdate skips motion while listHolding is true.
	/// </summary>
	private void listStop() {
		listHolding = true;
		listVelocity = 0;
		listAccelerate = 0;
	}
	
	/// <summary>
	/// Turns the last drag delta into a per-frame velocity clamped to ±0.1; 50 pixels at
	/// Screen.height 800 gives 0.125, which is clamped to 0.1.
	/// </summary>
	private void listFlick() {
		listHolding = false;
		listVelocity = listDeltaPos.y * LIST_SCREEN_COEFICIENT;
		if(listVelocity > MAX_LIST_VELOCITY) {
			listVelocity = MAX_LIST_VELOCITY;
		} else if(listVelocity < -MAX_LIST_VELOCITY) {
			listVelocity = -MAX_LIST_VELOCITY;
		}
	}
	
	/// <summary>
	/// Coasts a flicked list one frame at a time. Velocity above 0.05 slows by 0.0003 a frame,
	/// lower or negative velocity by 0.001, and below 0.0005 it stops. From 0.1 it takes about 167
	/// frames to reach 0.05 and about 50 more to stop. The position is clamped every frame, even
	/// while held.
	/// </summary>
	private void listUpdate(GameObject obj) {
		tmpListPos = obj.transform.position;
		if(!listHolding) {
			if (listVelocity > HIGH_SPEED_MOVE) {
                listAccelerate = HIGH_SPEED_ACCELERATE;
            }
            else {
                listAccelerate = LOW_SPEED_ACCELERATE;
            }
			
			if(listVelocity < 0) {
				listVelocity += listAccelerate;
			} else if(listVelocity > 0) {
				listVelocity -= listAccelerate;
			}
			
			if(Mathf.Abs(listVelocity) < MIN_LIST_VELOCITY) {
				listVelocity = 0;
			}
			
			tmpListPos.y += listVelocity;
		}
		
		if(tmpListPos.y < listMinPos) {
			tmpListPos.y = listMinPos;
		} else if(tmpListPos.y > listMaxPos) {
			tmpListPos.y = listMaxPos;
		}
		obj.transform.position = tmpListPos;
	}
	
	/// <summary>
	/// The comparisons are strict, so a touch exactly on the rectangle's edge counts as outside.
	/// </summary>
	private bool inArea(Touch touch, GameObject mArea) {
		return
		touch.position.x > mArea.guiTexture.GetScreenRect().xMin &&
			touch.position.x < mArea.guiTexture.GetScreenRect().xMax &&
			touch.position.y > mArea.guiTexture.GetScreenRect().yMin &&
				touch.position.y < mArea.guiTexture.GetScreenRect().yMax;
	}
	
	/// <summary>
	/// Destroy is deferred to the end of the frame, so children keep their indices while this loop
	/// runs and every old bar is removed; the new bars are added only after the loop.
	/// </summary>
	private void initList(GameObject obj) {
		for(int i=0; i<obj.transform.GetChildCount(); i++) {
			Destroy(obj.transform.GetChild(i).gameObject);
		}
	}
	
	public enum ShowListIndex {
		TARGET,
		TIMED,
		ACHIEVEMENTS,
	}
	
	private const int SHOW_LIST_ACHIEVEMENT_COUNT = 25;
	private const int SHOW_LIST_TARGET_TEXT_COUNT = 10;
	private const int SHOW_LIST_TIMED_TEXT_COUNT = 10;
	private const float SHOW_LIST_BAR_STEP = 0.125f;
	private const float SHOW_LIST_BAR_ACHIEVEMENT_STEP = 0.26f;
	/// <summary>
	/// Rebuilds a list from saved data. It sets the bounds, moves the container back to y 0 and
	/// removes the old bars. It then adds one bar per entry, each a step lower and parented to the
	/// container so they scroll together. Target and timed show ten ranked scores each;
	/// achievements show 25 bars.
	/// </summary>
	private void InitShowList(ShowListIndex index){
		switch(index) {
			case ShowListIndex.TARGET:
				listInfo(SHOW_LIST_TARGET_TEXT_COUNT, SHOW_LIST_BAR_STEP, 7); 
				gui_Show_Target_Con.transform.position = new Vector3(gui_Show_Target_Con.transform.position.x,listBottomPos,gui_Show_Target_Con.transform.position.z);
				initList(gui_Show_Target_Con);
				gui_Ach_Show_Level_Num.GetComponent<ShowNum>().show(GameData.readTargetLevel(), 3, UIUtil.NumberAlignment.Left);
				for(int j= 0; j< listCount; j++) {
						GameObject temp = Instantiate(gui_Score_Bar, gui_Show_Target_Con.transform.position + new Vector3(0,-j*SHOW_LIST_BAR_STEP,0),Quaternion.identity) as GameObject;
						temp.transform.parent = gui_Show_Target_Con.transform;
						temp.GetComponent<ShowSocreBarNum>().SetInfo(j+1);
						temp.GetComponent<ShowSocreBarNum>().SetValue(GameData.getScore((int)GameMode.Mode.MODE_PROP ,j));
					}
				break;
			case ShowListIndex.TIMED:
				listInfo(SHOW_LIST_TIMED_TEXT_COUNT, SHOW_LIST_BAR_STEP, 7); 
				gui_Show_Timed_Con.transform.position = new Vector3(gui_Show_Timed_Con.transform.position.x,listBottomPos,gui_Show_Timed_Con.transform.position.z);
				initList(gui_Show_Timed_Con);
				for(int j= 0; j< listCount; j++) {
						GameObject temp = Instantiate(gui_Score_Bar, gui_Show_Timed_Con.transform.position + new Vector3(0,-j*SHOW_LIST_BAR_STEP,0),Quaternion.identity) as GameObject;
						temp.transform.parent = gui_Show_Timed_Con.transform;
						temp.GetComponent<ShowSocreBarNum>().SetInfo(j+1);
						temp.GetComponent<ShowSocreBarNum>().SetValue(GameData.getScore((int)GameMode.Mode.MODE_TIME ,j));
					}
				break;
			case ShowListIndex.ACHIEVEMENTS:
				listInfo(SHOW_LIST_ACHIEVEMENT_COUNT, SHOW_LIST_BAR_ACHIEVEMENT_STEP, 3.5f); 
				gui_Show_Acheivement_Con.transform.position = new Vector3(gui_Show_Acheivement_Con.transform.position.x,listBottomPos,gui_Show_Acheivement_Con.transform.position.z);
				initList(gui_Show_Acheivement_Con);
				for(int j= 0; j< listCount; j++) {
						GameObject temp = Instantiate(gui_Achivemnet_Bar, gui_Show_Acheivement_Con.transform.position + new Vector3(0,-j*SHOW_LIST_BAR_ACHIEVEMENT_STEP,0),Quaternion.identity) as GameObject;
						temp.transform.parent = gui_Show_Acheivement_Con.transform;
						setAchivemnetInfo(temp,j);
					}
				break;
		}
	}
	
	/// <summary>
	/// Fills an achievement bar by matching child names. A locked achievement gets LockTexture and
	/// no value text; an earned one gets no lock and shows its value. index must be valid for
	/// GameData.achivements.
	/// </summary>
	private void setAchivemnetInfo(GameObject obj,int index){
		foreach (Transform item in obj.transform){
			if(item.gameObject.name == "GUI_Achivemnet_Bar_Text_1"){
				item.gameObject.guiText.text = TheDataManger.getAchivementName(index);
			}else if(item.gameObject.name == "GUI_Achivemnet_Bar_Text_2"){
				item.gameObject.guiText.text = TheDataManger.getAchivementTips(index);
			}else if(item.gameObject.name == "GUI_Achivement_Bar_Lock"){
				if(!GameData.achivements[index]){
					item.gameObject.guiTexture.texture = LockTexture;
				}else{
					item.gameObject.guiTexture.texture = null;
				}
			}else if(item.gameObject.name == "GUI_Achivemnet_Bar_Text_3"){
				if(GameData.achivements[index]){
					item.gameObject.guiText.text = ""+TheDataManger.getAchivementValue(index);
				}else{
					item.gameObject.guiText.text = null;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Scales drag distance by the screen scale: 1 below 1, the square below 1.5, and twice the
	/// square from 1.5 up. So 0.8 gives 1, 1.2 gives 1.44 and 2 gives 8; at 1.5 the factor goes
	/// from 2.25 just below to 4.5.
	/// </summary>
	private float MulityFactor(float f){
		if(f<1.0f)
		{
			return 1.0f;
		}
        else if(f<1.5f)
		{
			return f*f;
		}
        else
		{
			return f*f*2f;
		}
	}
	
	/// <summary>
	/// Feeds the first touch to whichever list is open. Target and timed stop only when a touch
	/// starts inside listArea, flick on every release, and do not call listUpdate here.
	/// Achievements coast through listUpdate each frame, stop on any touch, and flick only on a
	/// fast, long enough swipe. Drag movement uses MulityFactor, while the flick velocity uses the
	/// plain scale.
	/// </summary>
	private void ListenShowListTouchEvent(){
		if( isAtTheShowTargetScore){
			if(Input.touchCount > 0) {
				Touch touch = Input.touches[0];
				switch(touch.phase) {
				case TouchPhase.Began:
					if(inArea(touch, listArea)) {
						listStop();
					}
					break;
				case TouchPhase.Moved:
					listMove(gui_Show_Target_Con, touch.deltaPosition.y*(MulityFactor(MyGlobalDefine.screenScaleRec.y)));
					listDeltaPos = touch.deltaPosition * MyGlobalDefine.screenScaleRec.y;
					listDeltaTime = touch.deltaTime;
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					listFlick();
					break;
				}
			}
		}else if(isAtTheShowAchivement){
			listUpdate(gui_Show_Acheivement_Con);
			if(Input.touchCount > 0) {
				Touch touch = Input.touches[0];
				switch(touch.phase) {
				case TouchPhase.Began:
					listStop();
					lastSwipeTime = 0;
					startPos = touch.position;
					startTime = Time.time;
					break;
				case TouchPhase.Moved:
					listMove(gui_Show_Acheivement_Con, touch.deltaPosition.y*(MulityFactor(MyGlobalDefine.screenScaleRec.y)));
					listDeltaPos = touch.deltaPosition * MyGlobalDefine.screenScaleRec.y;
					listDeltaTime = touch.deltaTime;
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					// A 0.3 s swipe of 20 pixels flicks; a 0.6 s swipe, or one of 10 pixels,
					// leaves the list held where the drag put it.
					float swipeTime = Time.time - startTime;
					float swipeDist = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
					if((swipeTime < maxSwipeTime)&&(swipeDist > minSwipeDist)) {
						listFlick();
					}
					break;
				}
			}
		}else if(isAtTheShowTimedScore){
			if(Input.touchCount > 0) {
				Touch touch = Input.touches[0];
				switch(touch.phase) {
				case TouchPhase.Began:
					if(inArea(touch, listArea)) {
						listStop();
					}
					break;
				case TouchPhase.Moved:
					listMove(gui_Show_Timed_Con, touch.deltaPosition.y*(MulityFactor(MyGlobalDefine.screenScaleRec.y)));
					listDeltaPos = touch.deltaPosition * MyGlobalDefine.screenScaleRec.y;
					listDeltaTime = touch.deltaTime;
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					listFlick();
					break;
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Returns to the main menu. timeScale is restored because pause and the chooser leave it near
	/// zero.
	/// </summary>
	private void ClickMenu () {
		GameState.setState(GameState.State.GAME_STAUS_SHOW_MENU);
		Time.timeScale = 1f;
	}
	
	/// <summary>
	/// Each mode button sets the mode before sceneMoveOut, which reads it later. Options and
	/// achievements set isPauseHit true at once. The help button clears the pending-help flag, so
	/// later mode starts skip the help dialog.
	/// </summary>
	private void ListenMainMenuClick(){
		if(target_Button.isClick){
			target_Button.isClick = false;
			GameMode.SetGameMode(GameMode.Mode.MODE_PROP);
			sceneMoveOut(MAIN_SCENCE_TYPE);
		}
		if(timed_Button.isClick){
			timed_Button.isClick = false;
			GameMode.SetGameMode(GameMode.Mode.MODE_TIME);
			sceneMoveOut(MAIN_SCENCE_TYPE);
		}
		if(practice_Button.isClick){
			practice_Button.isClick = false;
			GameMode.SetGameMode(GameMode.Mode.MODE_PRACTICE);
			sceneMoveOut(MAIN_SCENCE_TYPE);
		}
		if(tournament_Button.isClick){
			tournament_Button.isClick = false;
			GameMode.SetGameMode(GameMode.Mode.MODE_TOURNAMENT);
			sceneMoveOut(MAIN_SCENCE_TYPE);
		}
		if(two_Player_Button.isClick){
			two_Player_Button.isClick = false;
			GameMode.SetGameMode(GameMode.Mode.MODE_TWOPLAYER);
			sceneMoveOut(MAIN_SCENCE_TYPE);
		}
		if(options_Button.isClick){
			options_Button.isClick = false;
			sceneMoveOut(OPTIONS_SCENCE_TYPE);
			isPauseHit = true;
		}
		if(achievemnet_Button.isClick){
			achievemnet_Button.isClick = false;
			sceneMoveOut(ACHIEMENT_SCENCE_TYPE);
			isPauseHit = true;
		}
		if(help_btn.isClick){
			help_btn.isClick = false;
			GameData.savePlayHelp(false);
			sceneMoveOut(HELP_SCENCE_TYPE);
		}
	}
	
	/// <summary>
	/// The icons follow the saved settings each time options opens.
	/// </summary>
	private void SetOptionsSoundAndMusicTextture(){
		gui_options_Music_4.guiTexture.texture = GameData.readMusic()?options_music_on:options_music_off;
		gui_options_Sound_4.guiTexture.texture = GameData.readSound()?options_sound_on:options_sound_off;
	}
	
	/// <summary>
	/// Runs after the 0.5 s scroll. Type 0 follows a move down and hides the two buttons above the
	/// new page; type 1 follows a move up and hides the two below it. It then enables the arrow
	/// that leads back. Down from page 0 shows buttons 4 and 5 at once, and 0.5 s later 0 and 1
	/// hide, leaving 2-5 as in ShowSelectBall's page 1.
	/// </summary>
	IEnumerator WaitBallShow(int type){
		yield return new WaitForSeconds(0.5f);
		if(type == 0){
			if(currentSelectBallPosition == 2){
				select_ball_btn[2].setActive(false);
				select_ball_btn[3].setActive(false);
			}else{
				select_ball_btn[0].setActive(false);
				select_ball_btn[1].setActive(false);
			}
			select_ball_Up.setEnable(true);
		}else{
			if(currentSelectBallPosition == 0){
				select_ball_btn[4].setActive(false);
				select_ball_btn[5].setActive(false);
			}else{
				select_ball_btn[6].setActive(false);
				select_ball_btn[7].setActive(false);
			}
			select_ball_Down.setEnable(true);
		}
	}
	
	/// <summary>
	/// Handles clicks on options and the ball picker. Each toggle reads the saved flag, switches
	/// the audio and the icon, then saves the negated flag.
	/// </summary>
	private void ListenOptionsClick(){
		
		if(options_Music_Button.isClick){
			options_Music_Button.isClick = false;
			if(GameData.readMusic()){
				AudioController.turnOffMusic();
				gui_options_Music_4.guiTexture.texture = options_music_off;
			}else{
				AudioController.turnOnMusic();
				gui_options_Music_4.guiTexture.texture = options_music_on;
			}
			GameData.saveMusic(!GameData.readMusic());
			AudioController.playSound(AUDIO_NAME.Music_Menu);
		}
		if(options_Sound_Button.isClick){
			options_Sound_Button.isClick = false;
			if(GameData.readSound()){
				AudioController.turnOffEffect();
				gui_options_Sound_4.guiTexture.texture = options_sound_off;
			}else{
				AudioController.turnOnEffect();
				gui_options_Sound_4.guiTexture.texture = options_sound_on;
			}
			GameData.saveSound(!GameData.readSound());
		}
		if(options_selectBall_Button.isClick){
			options_selectBall_Button.isClick = false;
			OptionsMoveOut(2);
		}
		if(select_ball_Up.isClick){
			select_ball_Up.isClick = false;
			// The return leaves the whole method for this frame, so later buttons' clicks wait a
			// frame; the arrow's own click is dropped while the ball scroll animation plays.
			if(gui_Show_Ball.animation.isPlaying){
				return;
			}
			currentSelectBallPosition--;
			if(currentSelectBallPosition == 0){
				gui_Show_Ball.animation.Play("SelectBallDown");
				select_ball_btn[0].setActive(true);
				select_ball_btn[1].setActive(true);
				select_ball_Up.setEnable(false);
			}else{
				gui_Show_Ball.animation.Play("SelectBallDown1");
				select_ball_btn[2].setActive(true);
				select_ball_btn[3].setActive(true);
			}
			StartCoroutine(WaitBallShow(1));
		}
		
		if(select_ball_Down.isClick){
			select_ball_Down.isClick = false;
			if(gui_Show_Ball.animation.isPlaying){
				return;
			}
			currentSelectBallPosition++;
			if(currentSelectBallPosition == 2){
				gui_Show_Ball.animation.Play("SelectBallUp1");
				select_ball_btn[6].setActive(true);
				select_ball_btn[7].setActive(true);
				select_ball_Down.setEnable(false);
			}else{
				gui_Show_Ball.animation.Play("SelectBallUp");
				select_ball_btn[4].setActive(true);
				select_ball_btn[5].setActive(true);
			}
			StartCoroutine(WaitBallShow(0));
		}
		
		if(show_Select_OK_Btn.isClick){
			show_Select_OK_Btn.isClick = false;
			DeactiveShowSelectBall();
			OptionsReturn();
		}
		
		if(options_Reset_Button.isClick){
			options_Reset_Button.isClick = false;
			ActiveResetTips();
		}
		if(reset_tips_no.isClick){
			reset_tips_no.isClick = false;
			DeactiveResetTips();
		}
		// Reset keeps the sound and music choices: they are read before clearData and written back
		// after. It also zeroes the defender count, marks every mode as not yet opened, reloads
		// achievement data and puts the default ball texture back on the ball.
		if(reset_tips_yes.isClick){
			reset_tips_yes.isClick = false;
			DeactiveResetTips();
			isSound = GameData.readSound();
			isMusic = GameData.readMusic();
			GameData.clearData();
			currentDefenderCount = 0;
			TheDataManger.setAllFirstOpenGame();
			GameData.saveSound(isSound);
			GameData.saveMusic(isMusic);
			TheDataManger.getSaveAchivementData();
			Ball.renderer.material.mainTexture = Resources.Load("Ball/zuqiu1") as Texture2D;
		}
	}
	
	private int currentShowType = 0;
	
	/// <summary>
	/// currentShowType records the open list so that Escape can close it; isPauseHit goes false
	/// during the transition.
	/// </summary>
	private void ListenAchivementClick(){
		if(acheivement_User_Button.isClick){
			currentShowType = TYPE_ACHIVEMENT;
			acheivement_User_Button.isClick = false;
			isPauseHit = false;
			AcheivementMoveOut(TYPE_ACHIVEMENT);
		}
		if(acheivment_Timed_Button.isClick){
			currentShowType = TYPE_TIMED;
			acheivment_Timed_Button.isClick = false;
			isPauseHit = false;
			AcheivementMoveOut(TYPE_TIMED);
		}
		if(acheivement_Target_Button.isClick){
			currentShowType = TYPE_TARGET;
			acheivement_Target_Button.isClick = false;
			isPauseHit = false;
			AcheivementMoveOut(TYPE_TARGET);
		}
	}
	
	/// <summary>
	/// Starts the two-player match. Escape in the select state also calls this, starting with
	/// whatever target was last chosen.
	/// </summary>
	private void HitTwoPlayerPlay(){
		two_Player_Play.isClick = false;
		pause_Button.setEnable(true);
		gui_Two_Player_Select.SetActiveRecursively(false);
		gui_Two_Player_Select_120_Tips.SetActiveRecursively(false);
		gui_Two_Player_Select_45_Tips.SetActiveRecursively(false);
		GameState.setState(GameState.State.GAME_STATUS_ANIMATIONING);
	}
	
	
	/// <summary>
	/// Choosing a target score highlights its tip, re-enables the other choice and the play button,
	/// and stores 45 or 120 in DataManger.
	/// </summary>
	private void HitTwoPlayer45(){
		two_Player_45_btn.isClick = false;
		gui_Two_Player_Select_45_Tips.SetActiveRecursively(true);
		gui_Two_Player_Select_120_Tips.SetActiveRecursively(false);
		two_Player_120_btn.setEnable(true);
		TheDataManger.setTwoPlayerMode(45);
		two_Player_Play.setEnable(true);
	}
	
	private void HitTwoPlayer120(){
		two_Player_120_btn.isClick = false;
		gui_Two_Player_Select_120_Tips.SetActiveRecursively(true);
		gui_Two_Player_Select_45_Tips.SetActiveRecursively(false);
		two_Player_45_btn.setEnable(true);
		TheDataManger.setTwoPlayerMode(120);
		two_Player_Play.setEnable(true);
	}
	
	/// <summary>
	/// Per-frame input for the help tutorial, by help step. The dialog's yes starts the tutorial.
	/// Skip switches back to GameMode.GetLastGameMode() and applies the same first-open rule as
	/// sceneMoveOutDelay. Both save help as done.
	/// </summary>
	private void OnHelp() {
		switch (HelpState.getState()) {
			case HelpState.State.HELP_SURE_DLG:
				if(help_yes.isClick){
					help_yes.isClick = false;
					GameData.savePlayHelp(false);
					gui_Help_Sure_Dlg.SetActiveRecursively(false);
					HelpState.setState(HelpState.State.HELP_START);
				}
				if(help_skip.isClick){
					help_skip.isClick = false;
					GameData.savePlayHelp(false);
					gui_Help_Sure_Dlg.SetActiveRecursively(false);
					GameMode.SetGameMode(GameMode.GetLastGameMode());
					if( TheDataManger.getIsFirstOpenGame((int)GameMode.GetGameMode() )){
						GameState.setState(GameState.State.GAME_STAUS_START_ANIMATION);
						TheDataManger.setIsFirstOpenGame((int)GameMode.GetGameMode() );
					}else{
						GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);}
					
				}
				break;
			case HelpState.State.HELP_START:
				break;
			case HelpState.State.HELP_PLAY_ANIMATION:
				if(Input.touchCount > 0) {
					gui_Game_Start_Tips.active = false;
					HelpState.setState(HelpState.State.HELP_FLICK_PREPARE);
				}else if(Input.GetMouseButtonUp(0)){
					gui_Game_Start_Tips.active = false;
					HelpState.setState(HelpState.State.HELP_FLICK_PREPARE);
				}
				break;
			case HelpState.State.HELP_ADJUST_CAMERA:
   				// pauseTime grows by 0.2 per frame, not by elapsed time, so touches are ignored
   				// for roughly the first 25 frames. A camera turn of more than 1 degree on either
   				// axis hides the finger hint, and releasing the touch after such a turn moves on
   				// to the flick lessons.
   				pauseTime +=0.2f;
				if(Input.touchCount>0 && pauseTime>5){
					TouchArea.updateTouch(Input.GetTouch(0));
					if(Mathf.Abs(cameraAngel.y- Camera.mainCamera.transform.eulerAngles.y)>1 || Mathf.Abs(cameraAngel.x- Camera.mainCamera.transform.eulerAngles.x)>1){
						gui_Finger.animation.Stop();
						gui_Finger.SetActiveRecursively(false);
						gui_Help_Info.active = false;
					}
					if(Input.touches[0].phase==TouchPhase.Ended || Input.touches[0].phase==TouchPhase.Canceled){
						if(Mathf.Abs(cameraAngel.y- Camera.mainCamera.transform.eulerAngles.y)>1 || Mathf.Abs(cameraAngel.x- Camera.mainCamera.transform.eulerAngles.x)>1){
							gui_Finger.animation.Stop();
							gui_Finger.SetActiveRecursively(false);
							gui_Help_Info.active = false;
							HelpState.setState(HelpState.State.HELP_FLICK_PREPARE);
						}
					}
				}
				break;
			case HelpState.State.HELP_OVER:
   				// helpIndex above 1 means both flick lessons are done: the help achievement is
   				// granted on each frame of the wait, and the finish tips wait for help_over_btn.
   				// Otherwise the HUD comes back and the next lesson starts.
   				if(helpIndex>1){
					TheDataManger.getCompleteHelpAchivemnet();
					gui_Text_Prop_Tips.SetActiveRecursively(true);
					if(help_over_btn.isClick && helpIndex>1){
						help_over_btn.isClick = false;
						GameData.savePlayHelp(false);
						gui_Text_Prop_Tips.SetActiveRecursively(false);
						// Help opened from the menu's help button returns to the menu; help shown
						// before a mode goes on into that mode.
						if(TheDataManger.getHitHelpBtnInHelpScence()){
							ClickMenu();
						}else{
							GameMode.SetGameMode(GameMode.GetLastGameMode());
							if( TheDataManger.getIsFirstOpenGame((int)GameMode.GetGameMode() )){
								gui_Help_Info.active = false;
								GameState.setState(GameState.State.GAME_STAUS_START_ANIMATION);
								TheDataManger.setIsFirstOpenGame((int)GameMode.GetGameMode() );
							}else{
								GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
							}
						}
					}
				}else if(helpIndex<2){
					ActiveGameing();
					gui_Pause.active = true;
					pause_Button.setEnable(true);
					HelpState.setState(HelpState.State.HELP_FLICK_PREPARE);
				}
				break;
		}
	}
	
	/// <summary>
	/// Dispatches on GameState each frame. Menus, results, help, two-player setup and the level
	/// summary have their own cases. Every other state counts as play, where the timed clock runs
	/// and practice chooser and pause-menu clicks are handled.
	/// </summary>
	void Update () {
		switch(GameState.getState()){
		case GameState.State.GAME_STAUS_SHOW_MENU:
			ListenMainMenuClick();
			ListenOptionsClick();
			ListenAchivementClick();
			ListenShowListTouchEvent();
			// On the main menu, back saves achievements and quits. On options it closes the
			// options page or the ball picker, unless the reset dialog is open. On achievements it
			// closes the open list or, with none open, the achievement menu.
			if (Input.GetKeyDown (KeyCode.Escape) || HitReturnButton())
			{
				if(gui_Interface.active){
					TheDataManger.saveAchivementData();
					Application.Quit();
				}else if(gui_Options.active){
					if(currentShowOptionsType == TYPE_OPTIONS && isPauseHit){
						if(!gui_Reset_Tips.active){
							OptionsMoveOut(TYPE_MAIN);
							isPauseHit = false;
						}
					}else if(currentShowOptionsType == TYPE_SELECTBALL && !isPauseHit){
						DeactiveShowSelectBall();
						OptionsReturn();
					}
					
				}else if(gui_Acheivement.active){
					if( currentShowType == 0 && isPauseHit){
						AcheivementMoveOut(TYPE_MAIN);
						isPauseHit = false;
					}else if(currentShowType != 0){
						AcheivementShowMoveOut(currentShowType);
						currentShowType = 0;
					}
				}
			}
			
		break;
		case GameState.State.GAME_STAUS_GAME_RESULT:
			// Each result button clears its flag, stops the game-over sound and returns at once,
			// so only one acts per frame.
			if(result_menu_Button.isClick){
				result_menu_Button.isClick = false;
				AudioController.stopSound(AUDIO_NAME.GameOver);
				ClickMenu();
				return;
			}else if(result_other_menu_Button.isClick){
				result_other_menu_Button.isClick = false;
				SwipControl.smoothValue.y++;
					
					SwipControl.currentValue.y++;
					AudioController.stopSound(AUDIO_NAME.GameOver);
					TheDataManger.setTournamnetLevel( TheDataManger.getTournamnetLevel() + 1);
					GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
				return;
			}else if(result_retry_Button.isClick || result_other_retry_Button.isClick){
				result_retry_Button.isClick = false;
				result_other_retry_Button.isClick = false;
				AudioController.stopSound(AUDIO_NAME.GameOver);
				GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
				return;
			}else if(result_SelectLevel_Button.isClick){
				result_SelectLevel_Button.isClick = false;
				AudioController.stopSound(AUDIO_NAME.GameOver);
				GameState.setState(GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT);
				return;
			}
			// Escape from a tournament result goes to level selection; from any other mode it goes
			// to the menu.
			if (Input.GetKeyDown (KeyCode.Escape)){
				if(GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT){
					AudioController.stopSound(AUDIO_NAME.GameOver);
					GameState.setState(GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT);
				}else{
					ClickMenu();
				}
			}
		break;
		case GameState.State.GAME_STATUS_GAME_HELP:
   			OnHelp();	
			if(pause_Button.isClick){
				HitPauseButton();
			}
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				// Escape toggles pause while the in-game overlay is up; otherwise it leaves help
				// for the menu and hides the finish tips.
				if(gui_Pause.active == true){
					if(pause_Button.getEnable()){
						  HitPauseButton();
					}else{
						HitContinueButton();
					}
				}else{
					gui_Text_Prop_Tips.SetActiveRecursively(false);
					ClickMenu();
				}
			}
		break;
		case GameState.State.GAME_STATUS_TWO_PLAYER_SELECT:
			if(two_Player_Play.isClick){
				HitTwoPlayerPlay();
			}
			if (Input.GetKeyDown (KeyCode.Escape))
			{        
				HitTwoPlayerPlay();
			}
			if(two_Player_45_btn.isClick){
				HitTwoPlayer45();
			}
			if(two_Player_120_btn.isClick){
				HitTwoPlayer120();
			}
		break;
		case GameState.State.GAME_STATUS_GAME_TARGET_LEVEL_SHOW:
			// On the level summary, next or Escape hides it, re-enables pause and starts the next
			// game.
			if(show_level_next.isClick){
				if (currentActivity != null) {
					currentActivity.Call("internalHideFeatureView");
				}
				AudioController.stopSound(AUDIO_NAME.LevelShow);
				show_level_next.isClick = false;
				gui_Target_Level_Show.SetActiveRecursively(false);
				pause_Button.setEnable(true);
				GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
			}
			if (Input.GetKeyDown (KeyCode.Escape))
			{        
				if (currentActivity != null) {
					currentActivity.Call("internalHideFeatureView");
				}
				AudioController.stopSound(AUDIO_NAME.LevelShow);
				gui_Target_Level_Show.SetActiveRecursively(false);
				pause_Button.setEnable(true);
				GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
			}
		break;
		default:
			if( GameMode.GetGameMode() == GameMode.Mode.MODE_TIME){
				// The game-over test counts pending bonus seconds. The clock is reset for the next
				// round before the state changes to the result screen.
				if(countTime + addTimes<=0 ){
					isCountTimePause = false;
					countTime = challengeTotalTime;
					countTimeFloat = challengeTotalTime;
					GameState.setState(GameState.State.GAME_STAUS_GAME_RESULT);	
					return;
				}else{
					TimeModeShowNum();
				}
			}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE){
				if(pratice_start_Button.isClick){
					HitPraticeButton();
				}
				// chose_Left_Button lowers the count through HitChoseRightButton, and
				// chose_Right_Button raises it through HitChoseLeftButton.
				if(chose_Left_Button.isClick){
					HitChoseRightButton();
				}
				if(chose_Right_Button.isClick){
					HitChoseLeftButton();
				}
			}
			
			if(pause_Button.isClick){
				HitPauseButton();
			}
			if(retry_Button.isClick){
				HitRetryButton();
			}
			if(continue_Button.isClick){
				HitContinueButton();
			}
			if(menu_Button.isClick){
				menu_Button.isClick = false;
				ClickMenu();
			}
			if(select_num_btn.isClick){
				select_num_btn.isClick = false;
				HitSuffle();
			}
			
			if(select_level_Button.isClick){
				select_level_Button.isClick = false;
				if (currentActivity != null) {
					currentActivity.Call("internalHideFeatureView");
				}
				AudioController.resumeSounds();
				Time.timeScale = 1f;
				GameState.setState(GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT);
				return;
			}
			// Skip ends the shot at once: DataManger adds the score and the high score, pending
			// bonus time is applied, the ball is made kinematic, and a new shot starts with skip
			// disabled again.
			if(skip_btn.isClick){
				skip_btn.isClick = false;
				TheDataManger.AddtheScore();
				TheDataManger.AddtheHightScore();
				WhenSkipShowAddTime();
				Ball.rigidbody.isKinematic = true;
				GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
				skip_btn.setEnable(false);
				return;
			}
			if (Input.GetKeyDown (KeyCode.Escape))
			{        // if we are at a screen, go back to main menu
				if (gui_Pause.active == true)
				{       // if pause is active, return the game to normal from pause
					// With the chooser open, Escape confirms it; otherwise it pauses or continues,
					// depending on whether the pause button is enabled.
					if(gui_ChoseDefender.active == true){
						HitPraticeButton();
					}else if(pause_Button.getEnable()){
						HitPauseButton();
					}else{
						HitContinueButton();
					}
				}else{

					ClickMenu();
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// Unity calls this both when the app is paused and when it resumes, and the flag is not read,
	/// so both calls act. Outside the level summary, while the in-game overlay is up and two-player
	/// setup is not, sounds are paused. If the pause button is enabled it is pressed and sounds are
	/// resumed, and achievements are saved.
	/// </summary>
	void OnApplicationPause (bool pause) {
		if(GameState.getState()!=GameState.State.GAME_STATUS_GAME_TARGET_LEVEL_SHOW){
			if(gui_Pause!=null && gui_Pause.active && gui_Two_Player_Select.active==false){
				AudioController.pauseSounds();
				if(pause_Button.getEnable()){
					HitPauseButton();
					AudioController.resumeSounds();
				}
				TheDataManger.saveAchivementData();
			}
		}
	}
}
