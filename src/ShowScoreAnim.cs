using UnityEngine;

public class ShowScoreAnim : MonoBehaviour {
    DataManger theDataManger;
	// Use this for initialization
	void Start () {
        theDataManger = DataManger.GetDataManger();
	}
	
	public void EndTime()
    {
        theDataManger.AddtheScore();

        // Only MODE_TIME updates the normal high score. Every other mode updates the
        // tournament high score.
        if(GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            theDataManger.AddtheHightScore();
        }
        else
        {
            theDataManger.AddtheTournamentHightScore();
        }

    }

    /// <summary>
    /// Always updates the normal high score, whatever the mode.
    /// </summary>
    public void EndProp()
    {
        theDataManger.AddtheScore();
        theDataManger.AddtheHightScore();
    }
}
