using UnityEngine;

/// <summary>
/// Relay on the achievement pop-up: its clip's events show the tip of the pop-up now playing and
/// drop it from the queue when the pop-up ends.
/// </summary>
public class ShowAchivemnetAnim : MonoBehaviour {
    DataManger theDataManger;
	// Use this for initialization
	void Start () {
        theDataManger = DataManger.GetDataManger();
	}

	public void Show()
    {
        theDataManger.showCurrentAchivemnetTips();
    }

	public void End()
    {
        theDataManger.deleteListFront();
    }
}
