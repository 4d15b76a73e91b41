using UnityEngine;

public class AnimEndTransPosition : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Moves the object to world position (0, -10, 0) once its animation ends.
	/// </summary>
	public void end()
	{
		transform.position = new Vector3 (0, -10, 0);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
