/*
 * Runs the global setup once per application run: the static isInit flag keeps later Awake calls,
 * from this or any other Init instance, from calling MyGlobalDefine.init and GameState.Init again.
 */
using UnityEngine;
//初始化脚本，在GameState.State.GAME_STAUS_START_ANIMATION阶段初始化
public class Init : MonoBehaviour {
	private static bool isInit = false;
	public CameraControl theCameraControl;
	public FootballControl theFootballControl;
	public PeopleWallControl thePeopleWallControl;
	public BallShadow theBallShadow;
	public GameScreenManger theGameScreenManger;
	public TestTarget theTestTarget;
	void Awake(){
		if(!isInit){
			isInit = true;
			MyGlobalDefine.init();
			GameState.Init(theCameraControl,theFootballControl,thePeopleWallControl,theBallShadow,theGameScreenManger,theTestTarget);
		}
	}
}
