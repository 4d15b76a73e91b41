/*
 * Picks one of four fonts for this object's GUIText by screen width on Awake, and lets callers
 * show or hide the object.
 */
using UnityEngine;

public class FontSelect : MonoBehaviour {
	public const int MAX_FONTS_COUNT = 4;
	public const int FONT_MINI = 0;
	public const int FONT_SMALL = 1;
	public const int FONT_MIDDLE = 2;
	public const int FONT_LARGE = 3;
	public Font[] fonts = new Font[MAX_FONTS_COUNT];

	private int textSize;

	public void Awake() {
		// A width of 350 fails this test and passes the next one, so index 1 is used; 500 or more
		// gives index 3.
		if (Screen.width < 300) {
			textSize = FONT_MINI;
		}
		else if (Screen.width < 400) {
			textSize = FONT_SMALL;
		}
		else if (Screen.width < 500) {
			textSize = FONT_MIDDLE;
		}
		else {
			textSize = FONT_LARGE;
		}
		guiText.font = fonts[textSize];
	}

	public void setActive(bool newActivity) {
        gameObject.active = newActivity;
	}
}
