/*
 * End asks the shared data manager to show the player score; Start caches the manager.
 */
using UnityEngine;

public class ShowTwoPlayerAnim : MonoBehaviour {
     DataManger theDataManger;
	// Use this for initialization
	void Start () {
        theDataManger = DataManger.GetDataManger();
	}
	
	public void End () {
        theDataManger.ShowPlayerScore();
	}
}
