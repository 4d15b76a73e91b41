/*
 * Draws a fading trail of recent pointer positions with a LineRenderer. Each frame, Update ages
 * the stored screen points and drops expired ones. It appends the current mouse or touch position
 * only in certain game and help states. It then converts every remaining point to world space as a
 * line vertex. The two lists stay parallel: entry i of the time list is the remaining life of
 * point i.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchLineRender : MonoBehaviour {
	
	private LineRenderer lineRenderer;
	private List<Vector2> theTrailTouchList = new List<Vector2>();
	private List<float> theTrailTimeList=new List<float>();
	/// <summary>
	/// Seconds each point lives; with 0.2 and frames of about 0.0167 s, a point is removed after
	/// about 12 frames.
	/// </summary>
	public float trailLastTime = 0.2f;
	
	void Start () {	
		lineRenderer = gameObject.GetComponent<LineRenderer>();
		if(null == lineRenderer)
			lineRenderer = gameObject.GetComponentInChildren<LineRenderer>();
	}

	private void Update() {
		for (int i = 0; i < theTrailTouchList.Count; i++) {
			theTrailTimeList[i] -= Time.deltaTime;
			if (theTrailTimeList[i] < 0.01f) {
				theTrailTimeList.RemoveAt(i);
				theTrailTouchList.RemoveAt(i);
				// Step back so the element shifted into slot i by the removal is not skipped.
				i--;
			}
		}

		switch (GameState.getState())
		{
			case GameState.State.GAME_STATUS_PREPARE:
			case GameState.State.GAME_STATUS_FLICK_BALL:
				{
					addTouchPoint();
					break;
				}
			case GameState.State.GAME_STATUS_GAME_HELP:
				{
					switch (HelpState.getState())
					{
						case HelpState.State.HELP_FLICK_KICK:
							{
								addTouchPoint();
								break;
							}
					}
					break;
				}
		}
		lineRenderer.SetVertexCount(theTrailTouchList.Count);
		for (int i = 0; i < theTrailTouchList.Count; i++)
		{
			// Depth 1.2 places every vertex at a fixed distance in front of the main camera.
			lineRenderer.SetPosition(i, Camera.mainCamera.ScreenToWorldPoint( new Vector3(theTrailTouchList[i].x,theTrailTouchList[i].y, 1.2f)));
		}
	}

	private void addTouchPoint() {
		// Mouse input is read only in the Windows player and editor, and Android uses the first
		// touch only while it moves; other platforms add no points.
		if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetMouseButton (0)) {
				theTrailTouchList.Add(Input.mousePosition);
				theTrailTimeList.Add(trailLastTime);
			}	
		}
		else if (Application.platform == RuntimePlatform.Android) {
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
					theTrailTouchList.Add(Input.GetTouch (0).position);
					theTrailTimeList.Add(trailLastTime);
				}
			}
		}
	}
}
