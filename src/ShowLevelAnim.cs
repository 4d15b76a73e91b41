/*
 * End asks the shared data manager to add the level; Start caches the manager first.
 */
using UnityEngine;

public class ShowLevelAnim : MonoBehaviour {
    DataManger theDataManger;
	// Use this for initialization
	void Start () {
        theDataManger = DataManger.GetDataManger();
	}
	
	public void End()
    {
        theDataManger.AddTheLevel();
    }
}
