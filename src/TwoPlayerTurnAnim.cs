using UnityEngine;

public class TwoPlayerTurnAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Hands the game back to the preparation state when the turn animation ends.
	/// </summary>
	public void end()
	{
		GameState.setState(GameState.State.GAME_STATUS_PREPARE);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
