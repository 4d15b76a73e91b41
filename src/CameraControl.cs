using UnityEngine;

/// <summary>
/// Aiming: while the player aims, a drag that TouchArea places in the camera zone (the upper
/// screen) turns the camera about the ball: its yaw, within MAX_YAW_OFFSET of the view the ball
/// was placed with, and its pitch, within limits that keep the goal in view. FootballControl reads
/// the yaw when the flick starts. Elsewhere the camera is left to its animations and to
/// FootballControl.
/// </summary>
public class CameraControl : MonoBehaviour {
	private const float DEGREES_PER_PIXEL = 0.1f;
	private const float MAX_YAW_OFFSET = 30f;
	private const float MIN_PITCH = 5f;
	private const float MAX_PITCH = 25f;

	private GameObject ball;
	private float startYaw;
	private Vector3 lastMousePosition;

	void Start () {
		ball = GameObject.Find("qiu");
	}

	private bool isAiming(){
		if(GameState.getState() == GameState.State.GAME_STATUS_PREPARE){
			return true;
		}
		return GameState.getState() == GameState.State.GAME_STATUS_GAME_HELP
			&& (HelpState.getState() == HelpState.State.HELP_ADJUST_CAMERA || HelpState.getState() == HelpState.State.HELP_FLICK_PREPARE);
	}

	void Update () {
		if(!isAiming()){
			return;
		}
		if(Application.platform == RuntimePlatform.Android){
			if(Input.touchCount > 0){
				Touch touch = Input.GetTouch(0);
				TouchArea.updateTouch(touch);
				if(touch.phase == TouchPhase.Moved && TouchArea.isMoveCamera()){
					turn(touch.deltaPosition);
				}
			}
		}else if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor){
			TouchArea.updateTouch(new Touch());
			if(Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0) && TouchArea.isMoveCamera()){
				turn(Input.mousePosition - lastMousePosition);
			}
			lastMousePosition = Input.mousePosition;
		}
	}

	// A drag to the right turns the view to the right, a drag up tilts it up.
	private void turn(Vector2 delta){
		Vector3 angles = transform.eulerAngles;
		float yawOffset = angles.y - startYaw;
		if(yawOffset > 180f){
			yawOffset -= 360f;
		}else if(yawOffset < -180f){
			yawOffset += 360f;
		}
		float newOffset = Mathf.Clamp(yawOffset + delta.x * DEGREES_PER_PIXEL * MyGlobalDefine.screenScaleRec.x, -MAX_YAW_OFFSET, MAX_YAW_OFFSET);
		float pitch = Mathf.Clamp(angles.x - delta.y * DEGREES_PER_PIXEL * MyGlobalDefine.screenScaleRec.y, MIN_PITCH, MAX_PITCH);
		Vector3 fromBall = transform.position - ball.transform.position;
		transform.position = ball.transform.position + Quaternion.Euler(0, newOffset - yawOffset, 0) * fromBall;
		transform.rotation = Quaternion.Euler(pitch, startYaw + newOffset, 0);
	}

	// The view FootballControl placed the ball with is where the yaw limits are measured from.
	public void setGameState(GameState.State state){
		if(state == GameState.State.GAME_STATUS_PREPARE){
			startYaw = transform.eulerAngles.y;
		}
	}

	public void setHelpState(HelpState.State state){
		if(state == HelpState.State.HELP_ADJUST_CAMERA || state == HelpState.State.HELP_FLICK_PREPARE){
			startYaw = transform.eulerAngles.y;
		}
	}
}
