/*
 * Holds the game's current state in static fields and passes each change on to the scene
 * components that Init registers. setState notifies all six components and resets the touch area,
 * while returnState notifies only two of them; both move the old state into lastState. setToPause
 * and pauseBack swap the current state with a cached one without notifying anyone, and
 * setEffective(false) makes getState report lastState.
 */
using UnityEngine;

public class GameState : MonoBehaviour {
	public enum State
	{
		GAME_STAUS_START_ANIMATION,
		GAME_STAUS_SHOW_MENU,
		GAME_STATUS_NEW_ROUND,//下一个回合
		GAME_STATUS_NEW_GAME,
		GAME_STATUS_PRACTICE_SHOW_DEFENDER,
		
		GAME_STATUS_TWO_PLAYER_SELECT,
		GAME_STATUS_TWO_PLAYER_START_ANIMATION,

		GAME_STATUS_PREPARE,
		GAME_STATUS_FLICK_BALL,
		GAME_STATUS_BALL_FLYING,
		GAME_STATUS_GAME_OVER,
		GAME_STAUS_GAME_RESULT,

		GAME_STATUS_ANIMATIONING,
		GAME_STATUS_GAME_PAUSE,
		GAME_STATUS_GAME_HELP,
		GAME_STATUS_GAME_TARGET_LEVEL_SHOW,
		GAME_STAUS_GAME_TOURNAMENT_SELECT,
		NULL
	}
	/// <summary>
	/// Both start as NULL, so getState returns NULL until the first setState or returnState call.
	/// </summary>
	private static State currentState = State.NULL; 	 
	private static State lastState = State.NULL;
	
	/// <summary>
	/// Written only by setToPause and read by pauseBack and getCacheState; before the first pause
	/// it holds the enum's first value, GAME_STAUS_START_ANIMATION.
	/// </summary>
	private static State cacheState;//暂停游戏时候用来缓冲状态的

	private static bool isEffective = true;  
	private static float timescale = 1.0f;

	private static CameraControl theCameraControl;
	private static FootballControl theFootballControl;
	private static PeopleWallControl thePeopleWallControl;
	private static BallShadow theBallShadow;//脚下阴影
	private static GameScreenManger theGameScreenManger;
	private static TestTarget theTestTarget;

	public static void setEffective(bool effective){
		isEffective = effective;
	}
	//return current State
	public static State getState(){
		if(!isEffective)
			return lastState;
		else
			return currentState;
	}
	public static State getLastState(){
		return lastState;
	}

	public static void Init(CameraControl theMyCameraControl,FootballControl theMyFootballControl
	,PeopleWallControl theMyPeopleWallControl,BallShadow theMyBallShadow,GameScreenManger theMyGameScreenManger,TestTarget theMyTestTarget){
		theCameraControl = theMyCameraControl;
		theFootballControl = theMyFootballControl;
		thePeopleWallControl = theMyPeopleWallControl;
		theBallShadow = theMyBallShadow;
		theGameScreenManger = theMyGameScreenManger;
		theTestTarget = theMyTestTarget;
	}
	/// <summary>
	/// Components left null, for example before Init runs, are skipped. thePeopleWallControl gets
	/// quitGameState with currentState before currentState is overwritten below, so it receives the
	/// state being left; moving the final two assignments up would pass it the new state instead.
	/// </summary>
	public static void setState(State state){
		if(theGameScreenManger!=null)
			theGameScreenManger.setGameState(state);
		if(theCameraControl!=null)
			theCameraControl.setGameState(state);
		if(theFootballControl!=null)
			theFootballControl.setGameState(state);
		if(theTestTarget!=null)
			theTestTarget.setGameState(state);
		if(thePeopleWallControl!=null)
		{
			thePeopleWallControl.setGameState(state);
			thePeopleWallControl.quitGameState(currentState);
		}
		if(theBallShadow!=null)
			theBallShadow.setGameState(state);
		TouchArea.setDefaultArea();
		lastState = currentState;
		currentState = state;
	}
	public static void returnState(State state){
		if(theGameScreenManger!=null)
			theGameScreenManger.returnGameState(state);
		if(thePeopleWallControl!=null)
			thePeopleWallControl.returnGameState(state);
		lastState = currentState;
		currentState = state;
	}
	//暂停游戏返回
	public static void pauseBack(){
		currentState = cacheState;
	}

	public static State getCacheState(){
		return cacheState;
	}
	/// <summary>
	/// Calling this twice before pauseBack stores GAME_STATUS_GAME_PAUSE itself as cacheState, so
	/// pauseBack would then return to the paused state.
	/// </summary>
	public static void setToPause(){
		timescale = Time.timeScale;
		cacheState = currentState;
		currentState = GameState.State.GAME_STATUS_GAME_PAUSE;
	}
	//暂停之前的时间
	public static float getBeforePauseTimeScale(){
		return timescale;
	}
}
