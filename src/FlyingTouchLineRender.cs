/*
 * Draws a short-lived trail behind the pointer while the ball is flying or a flying help step is
 * active. Each frame, Update ages every stored screen point, drops the expired ones, may add the
 * current pointer position, then rebuilds the LineRenderer from what remains. The two lists are
 * parallel, so each add or remove must touch both at the same index.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlyingTouchLineRender : MonoBehaviour {




	/// <summary>
	/// 完成轨迹的渲染器
	/// </summary>
	private LineRenderer lineRenderer;
	
	/// <summary>
	/// 轨迹的触点表，记录轨迹经过的屏幕坐标。
	/// </summary>
	private List<Vector2> theTrailTouchList = new List<Vector2> ();
	
	
	/// <summary>
	/// 轨迹的时间表，代表线段的存在时间，存在时间久了会消逝。
	/// </summary>
	private List<float> theTrailTimeList = new List<float> ();
	
	/// <summary>
	/// 轨迹的生存时间。
	/// </summary>
	public float trailLastTime = 0.2f;


	// Use this for initialization
	void Start () {

		// 获取
		this.lineRenderer = this.gameObject.GetComponent<LineRenderer>();
		
		if( null == lineRenderer)
		{
			// Falls back to a LineRenderer on a child object.
			this.lineRenderer = this.gameObject.GetComponentInChildren<LineRenderer>();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// 逐步的消灭消逝的线段。
		for( int trailPos = 0 ; trailPos < theTrailTouchList.Count; trailPos ++)
		{
			theTrailTimeList[trailPos] -= Time.deltaTime;
			
			// With trailLastTime 0.2 and 0.05-second frames, a point lasts about four frames.
			if( theTrailTimeList[trailPos] < 0.01f)
			{
				theTrailTimeList.RemoveAt(trailPos);
				theTrailTouchList.RemoveAt(trailPos);
				// Removal shifts later entries down, so stepping back keeps the next point from
				// being skipped.
				trailPos--;
			}
		}

		switch( GameState.getState() ) {
		case GameState.State.GAME_STATUS_BALL_FLYING:
			addTouchPoint();
			break;
		case GameState.State.GAME_STATUS_GAME_HELP:
			if( HelpState.getState() == HelpState.State.HELP_AIR_ADJUST 
			    || HelpState.getState() == HelpState.State.HELP_FLYING ) {
				addTouchPoint();
			}
			break;
		default :
			break;
		}


		// 刷新轨迹。
		lineRenderer.SetVertexCount( theTrailTouchList.Count);
		
		for( int i = 0 ; i < theTrailTouchList.Count; i ++)
		{
			// Depth 4.2 puts every vertex at a fixed distance in front of the main camera.
			lineRenderer.SetPosition( i , Camera.mainCamera.ScreenToWorldPoint( new Vector3(theTrailTouchList[i].x ,theTrailTouchList[i].y , 4.2f) ) );
		}
	}
	
	private void addTouchPoint () {
		if (Application.platform == RuntimePlatform.WindowsEditor
		    || Application.platform == RuntimePlatform.WindowsPlayer ) {
			
			if (Input.GetMouseButton (0)) {
				theTrailTouchList.Add (Input.mousePosition);
				theTrailTimeList.Add (trailLastTime);
			}
		} else if (Application.platform == RuntimePlatform.Android) {
			if (Input.touchCount > 0) {
				// Touch adds points only while the finger moves, but a held mouse button adds one
				// every frame.
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
					theTrailTouchList.Add (Input.GetTouch (0).position);
					theTrailTimeList.Add (trailLastTime);
				}
			}
		}
	}
}
