using UnityEngine;

/// <summary>
/// The ball's shadow: it lies on the ground under the ball and follows it in flight, and is hidden
/// on the screens where no ball is in play.
/// </summary>
public class BallShadow : MonoBehaviour {
	private GameObject ball;
	private float groundY;

	void Start () {
		ball = GameObject.Find("qiu");
		// The scene lays the shadow on the ground.
		groundY = transform.position.y;
	}

	void LateUpdate () {
		if (ball) {
			transform.position = new Vector3(ball.transform.position.x, groundY, ball.transform.position.z);
		}
	}

	public void setGameState(GameState.State state){
		switch(state){
		case GameState.State.GAME_STAUS_SHOW_MENU:
		case GameState.State.GAME_STAUS_GAME_RESULT:
		case GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT:
			renderer.enabled = false;
			break;
		case GameState.State.GAME_STAUS_START_ANIMATION:
		case GameState.State.GAME_STATUS_NEW_ROUND:
		case GameState.State.GAME_STATUS_NEW_GAME:
		case GameState.State.GAME_STATUS_GAME_HELP:
			renderer.enabled = true;
			break;
		}
	}
}
