/*
 * At Awake, scales this object's GUITexture pixel inset from a 480x800 design screen to the real
 * screen.
 */
using UnityEngine;

public class ImageScale : MonoBehaviour {
    public const float STANDARD_SCREEN_WIDTH = 480;
    public const float STANDARD_SCREEN_HEIGHT = 800;
	public static Vector2 screenScale;
	
	public static void init(){
		screenScale.x = Screen.width/STANDARD_SCREEN_WIDTH;
		screenScale.y = Screen.height/STANDARD_SCREEN_HEIGHT;
	}
	void Awake () {
		init();
		Rect theRect = guiTexture.pixelInset;
		// On a 960x1600 screen the scale is (2,2), so an inset of (10,20,100,50) becomes
		// (20,40,200,100).
		guiTexture.pixelInset = new Rect(theRect.x*screenScale.x,theRect.y*screenScale.y,theRect.width*screenScale.x,theRect.height*screenScale.y);
	}

	void Update () {
		
	}
}
