/*
 * Static state holder for the help sequence that passes each setState to the ball, GUI manager and
 * camera before recording the change.
 */
using UnityEngine;

public class HelpState {
		public enum State
		{
			HELP_SURE_DLG,
			HELP_START,
			HELP_PLAY_ANIMATION,
			HELP_ADJUST_CAMERA,
			HELP_FLICK_PREPARE,
			HELP_FLICK_KICK,
			HELP_AIR_ADJUST,
			HELP_FLYING,
			HELP_PAUSE,
			HELP_OVER,
			NULL
		}
	
	private static State currentState = State.HELP_START; 	 
	private static State lastState = State.NULL;
	private static State cacheState;
	private static bool isEffective = true;   

	/// <summary>
	/// isEffective is never changed in this class, so this returns currentState.
	/// </summary>
	public static State getState(){
		if(!isEffective)
			return lastState;
		else
			return currentState;
	}
	public static void setState(State state){		
		// The components are looked up by object name on every call, so the scene needs objects
		// named GUI_Manger, Main Camera and qiu.
		GameScreenManger theGameScreenManger = GameObject.Find("GUI_Manger").GetComponent<GameScreenManger>();
		CameraControl theCameraControl = GameObject.Find("Main Camera").GetComponent<CameraControl>();
		FootballControl theFootballControl = GameObject.Find("qiu").GetComponent<FootballControl>();
		
		if(theFootballControl!=null)
			theFootballControl.setHelpState(state);
		if(theGameScreenManger!=null)
			theGameScreenManger.setHelpState(state);
		if(theCameraControl!=null)
			theCameraControl.setHelpState(state);
		lastState = currentState;
		currentState = state;
	}
}
