/*
 * Swaps digit textures on three GUI objects found by name while their animations play. The
 * selected digit shows the current defender count, and the side digits show its neighbours, count
 * plus or minus one. The static animationing flag is set true in startAnimation and cleared in
 * endAnimation. animated is reset in Awake and becomes true once startAnimation runs.
 */
using UnityEngine;

public class WordAnimation : MonoBehaviour {
    private const int MAX_DEFENDER_NUM = 7;
	public static bool animationing;
	public static bool animated;
	private GameObject gui_Digit_Left;
	private GameObject gui_Digit_Right;
	private GameObject gui_Digit_Selected;
	public Texture2D[] NumberTexture;
	// Use this for initialization
	void Awake () {
		
		animated = false;
		gui_Digit_Selected = GameObject.Find("GUI_Digit_Selected");
        gui_Digit_Left = GameObject.Find("GUI_Digit_Left");
        gui_Digit_Right = GameObject.Find("GUI_Digit_Right");
	}
	
	private void ShowDigit(GameObject obj, int n)
	{
        // Wraps only once, so 7 becomes 0 and -1 becomes 6; n must lie between -7 and 13.
        if (n >= MAX_DEFENDER_NUM)
		{
            n -= MAX_DEFENDER_NUM;
		}
		else if(n < 0)
		{
            n += MAX_DEFENDER_NUM;
		}
		obj.guiTexture.texture = NumberTexture[n];
	}
	
	private void HideDigit(GameObject obj)
	{
		// A null texture makes the digit invisible without removing its object.
		obj.guiTexture.texture = null;
	}
	
	private void startAnimation()
	{
		animationing = true;
		animated = true;
		// Whichever side digit is animating, the opposite side digit is blanked.
		if(gui_Digit_Left.animation.isPlaying)
		{
			HideDigit(gui_Digit_Right);
			
		}
		if(gui_Digit_Right.animation.isPlaying)
		{
            HideDigit(gui_Digit_Left);
		}
		
		if(gui_Digit_Selected.animation.isPlaying)
		{
			ShowDigit(gui_Digit_Selected, GameScreenManger.currentDefenderCount);
		}
    }
	
	private void MidleAnimation()
	{
		
	}
	
	public void endAnimation()
	{
        // A left-side animation shows count+1 on the right digit, and a right-side one shows
        // count-1 on the left, both wrapped by ShowDigit.
        if (gui_Digit_Left.animation.isPlaying)
        {
            ShowDigit(gui_Digit_Right, GameScreenManger.currentDefenderCount + 1);
        }
        if (gui_Digit_Right.animation.isPlaying)
        {
            ShowDigit(gui_Digit_Left, GameScreenManger.currentDefenderCount - 1);
        }
		animationing = false;
	}
}
