/*
 * Holds shared layout constants and the screen scale factors computed from a 480x800 design size.
 */
using UnityEngine;

public class MyGlobalDefine  {
  
    public const float STANDARD_SCREEN_WIDTH = 480;
    public const float STANDARD_SCREEN_HEIGHT = 800;
	
	public const float GUITEXTURE_LAYER_BOTTOM = -1.0f ; 
	public const float GUITEXTURE_LAYER_LOWER = -0.25f;
	public const float GUITEXTURE_LAYER_MIDDLE = 0.0f;
	public const float GUITEXTURE_LAYER_UPPPER = 0.75f;
	public const float GUITEXTURE_LAYER_TOP = 1f;
	public static Vector2 screenScale;
	public static Vector2 screenScaleRec;//放大系数的倒数
	public static void init(){
		// A 720x1280 screen gives screenScale (1.5,1.6) and screenScaleRec about (0.667,0.625); a
		// zero width or height would make the reciprocal infinite.
		screenScale.x = Screen.width/STANDARD_SCREEN_WIDTH;
		screenScale.y = Screen.height/STANDARD_SCREEN_HEIGHT;
		
		screenScaleRec.y = 1f/screenScale.y;
		screenScaleRec.x = 1f/screenScale.x;
	}
}
