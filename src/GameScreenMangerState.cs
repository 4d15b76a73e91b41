using UnityEngine;

/// <summary>
/// The screen manager's other half: it sets the manager going and answers GameState's changes by
/// showing and hiding the screens and calling DataManger's steps for each round and shot. Moves to
/// the next state are made from LateUpdate or from animation events, never from inside
/// setGameState, because GameState.setState records its own state after the handlers return.
/// </summary>
public partial class GameScreenManger {

	// The animation that ends the intro of a round; null while another part ends it.
	private Animation introAnimation;

	void Start () {
		InitValue();
		initScreenInfo();
		Init();
		// The menu shows once the start wait is over.
		DeactiveInterface();
	}

	void LateUpdate () {
		switch(GameState.getState()){
		case GameState.State.GAME_STATUS_GAME_OVER:
			TheDataManger.CalGameOver();
			break;
		case GameState.State.GAME_STATUS_ANIMATIONING:
			if(introAnimation != null && !introAnimation.isPlaying){
				introAnimation = null;
				isCountTimePause = true;
				GameState.setState(GameState.State.GAME_STATUS_PREPARE);
			}
			break;
		}
	}

	public void setGameState(GameState.State state){
		switch(state){
		case GameState.State.GAME_STAUS_SHOW_MENU:
			Reset();
			DeactiveGameing();
			gui_Game_Start_Tips.active = false;
			ActiveInterface();
			sceneMoveIn();
			AudioController.stopAllSounds();
			AudioController.playSound(AUDIO_NAME.Music_Menu);
			break;
		case GameState.State.GAME_STAUS_START_ANIMATION:
			Reset();
			DeactiveGameing();
			gui_Game_Start_Tips.active = true;
			gui_Game_Start_Tips.guiText.text = "Tap to begin!";
			break;
		case GameState.State.GAME_STATUS_NEW_ROUND:
			Reset();
			TheDataManger.Reset();
			TheDataManger.ShowBestScore(GameData.getScore((int)GameMode.GetGameMode(), 0));
			ActiveHelpTextTips();
			countTime = challengeTotalTime;
			countTimeFloat = challengeTotalTime;
			break;
		case GameState.State.GAME_STATUS_ANIMATIONING:
			// Timed and tournament rounds start with the ready-go countdown, target levels with
			// the "level N" animation; two-player turns end with TwoPlayerTurnAnim.end.
			introAnimation = null;
			if(GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER){
				twoPlayerStartAnimation();
			}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_PROP){
				TheDataManger.PlayShowLevelAnim();
				introAnimation = GameObject.Find("GUI_Show_Level_Anim").animation;
			}else{
				gui_Count_Down.active = true;
				gui_Count_Down.GetComponent<GuiCountDown>().show();
				introAnimation = gui_Count_Down.animation;
			}
			break;
		case GameState.State.GAME_STATUS_GAME_PAUSE:
			ShowSelectDefenderNum();
			break;
		case GameState.State.GAME_STATUS_TWO_PLAYER_SELECT:
			gui_Two_Player_Select.SetActiveRecursively(true);
			gui_Two_Player_Select_45_Tips.SetActiveRecursively(false);
			gui_Two_Player_Select_120_Tips.SetActiveRecursively(false);
			two_Player_Play.setEnable(false);
			pause_Button.setEnable(false);
			break;
		case GameState.State.GAME_STATUS_TWO_PLAYER_START_ANIMATION:
			twoPlayerStartAnimation();
			break;
		case GameState.State.GAME_STATUS_PREPARE:
			select_num_btn.setEnable(true);
			skip_btn.setEnable(true);
			break;
		case GameState.State.GAME_STATUS_FLICK_BALL:
			select_num_btn.setEnable(false);
			break;
		case GameState.State.GAME_STATUS_BALL_FLYING:
			skip_btn.setEnable(false);
			DeactiveHelpTextTips();
			TheDataManger.ShowTotalFlicks();
			break;
		case GameState.State.GAME_STATUS_GAME_OVER:
			// LateUpdate then lets CalGameOver pick the next shot, the level screen or the result.
			if(TheDataManger.getFlagIsGoal()){
				if(GameMode.GetGameMode() == GameMode.Mode.MODE_TIME){
					TheDataManger.AddTheTime();
				}
				TheDataManger.AddContinueKicks();
			}
			break;
		case GameState.State.GAME_STATUS_NEW_GAME:
			TheDataManger.initAddSocre();
			break;
		case GameState.State.GAME_STATUS_GAME_TARGET_LEVEL_SHOW:
			targetLevelShow();
			break;
		case GameState.State.GAME_STAUS_GAME_RESULT:
			ShowGameResult();
			TheDataManger.timeNotColideGoalPostAchivemnet();
			if(GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT){
				TheDataManger.getTopAwardsAchivemnet();
			}
			AudioController.stopAllSounds();
			AudioController.playSound(AUDIO_NAME.GameOver);
			break;
		case GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT:
			Reset();
			DeactiveGameing();
			tournamentSelect();
			break;
		case GameState.State.GAME_STATUS_GAME_HELP:
			Reset();
			DeactiveGameing();
			initHelpValue();
			break;
		}
	}

	// The pause menu: time almost stops, as the defender chooser does, the sounds and the clock
	// stop, and the buttons that HitContinueButton re-enables are disabled.
	private void HitPauseButton(){
		pause_Button.isClick = false;
		GameState.setToPause();
		Time.timeScale = 0.000001f;
		AudioController.pauseSounds();
		isCountTimePause = false;
		gui_Background.SetActiveRecursively(true);
		gui_Retry_Button.SetActiveRecursively(true);
		gui_Continue_Button.SetActiveRecursively(true);
		gui_Menu_Button.SetActiveRecursively(true);
		if(GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT){
			gui_SelectLevel_Button.SetActiveRecursively(true);
		}
		pause_Button.setEnable(false);
		suffle_Button.setEnable(false);
		select_num_btn.setEnable(false);
		skip_btn.setEnable(false);
	}

	// The five mode panels move in; sceneMoveInDelay enables the menu once they are in.
	private void sceneMoveIn(){
		target_Button.setEnableAndAppearanceNotChange(false);
		timed_Button.setEnableAndAppearanceNotChange(false);
		practice_Button.setEnableAndAppearanceNotChange(false);
		two_Player_Button.setEnableAndAppearanceNotChange(false);
		tournament_Button.setEnableAndAppearanceNotChange(false);
		help_btn.setEnable(false);
		achievemnet_Button.setEnable(false);
		options_Button.setEnable(false);
		gui_Target.animation.Play("TargetMoveIn");
		gui_Timed.animation.Play("TimedMoveIn");
		gui_Practice.animation.Play("PracticeMoveIn");
		gui_2Player.animation.Play("2PlayerMoveIn");
		gui_Tournament.animation.Play("TournamentMoveIn");
		StartCoroutine(sceneMoveInDelay());
	}

	// The return buttons of the options and achievement screens step back as Escape does there.
	private bool HitReturnButton(){
		bool isHit = options_Return_Button.isClick || acheivement_Return_Button.isClick;
		options_Return_Button.isClick = false;
		acheivement_Return_Button.isClick = false;
		return isHit;
	}
}
