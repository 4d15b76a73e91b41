/*
 * Sorts each new press into a flick, camera-move or button region by where it begins, and keeps
 * that region in shared static state until the next press or setDefaultArea. The is... queries
 * report the stored region, and -1 makes all three false. Every bound is a design coordinate
 * multiplied by MyGlobalDefine.screenScale.
 */
using UnityEngine;

public class TouchArea {

	private static int currentAera = -1;

	private static int AERA_FLICK = 0;
	private static int AERA_MOVE_CAMERA = 1;
	private static int AERA_BUTTON = 2;

	private static float splitFlick_MoveCamera = 450;

	private static Vector2 pauseButtonRect = new Vector2(60, 60);

	public static void updateTouch(Touch touch)
	{
		if(Application.platform == RuntimePlatform.Android) {
			if (touch.phase == TouchPhase.Began) {

				// For example, with screenScale.y at 2, a touch at y 800 is below 900, so it is a
				// flick.
				if(touch.position.y < splitFlick_MoveCamera*MyGlobalDefine.screenScale.y) {
					currentAera = AERA_FLICK;
				}
				else {
					if (touch.position.y > 700*MyGlobalDefine.screenScale.y
					    && (touch.position.x < 160*MyGlobalDefine.screenScale.x || touch.position.x > 400*MyGlobalDefine.screenScale.x)) {
						currentAera = AERA_BUTTON;
					}
					else if(touch.position.y > splitFlick_MoveCamera*MyGlobalDefine.screenScale.y) {
						currentAera = AERA_MOVE_CAMERA;
					}
					else
						currentAera = -1;
				}

			}
		}
		else if(Application.platform == RuntimePlatform.WindowsPlayer
		        || Application.platform == RuntimePlatform.WindowsEditor) {

			if(Input.GetMouseButtonDown(0)) {

				// On Windows, a flick also needs x strictly between 160 and 320; any other press
				// not above 700 moves the camera.
				if(Input.mousePosition.y < splitFlick_MoveCamera*MyGlobalDefine.screenScale.y
				   && Input.mousePosition.x > 160*MyGlobalDefine.screenScale.x
				   && Input.mousePosition.x < 320*MyGlobalDefine.screenScale.x) {
					currentAera = AERA_FLICK;
				}
				else {
					if(Input.mousePosition.y > 700*MyGlobalDefine.screenScale.y) {
						currentAera = AERA_BUTTON;
					}
					else {
						currentAera = AERA_MOVE_CAMERA;
					}
				}

			}
		}
	}

	public static void setDefaultArea()
	{
		currentAera = -1;
	}

	public static bool isFlick()
	{
		return currentAera == AERA_FLICK;
	}

	public static bool isMoveCamera()
	{
		return currentAera == AERA_MOVE_CAMERA;
	}

	public static bool isButtonPause()
	{
		return currentAera == AERA_BUTTON;
	}
}
