/*
 * A single GUITexture button: Update tracks a press that starts inside the texture, darkens it
 * while the press stays inside, and on release inside sets isClick and plays the press sound.
 * setEnable switches input handling and also recolours the button, keeping the previous flag so
 * returnEnable can restore it, while setEnableAndAppearanceNotChange switches input only.
 */
using UnityEngine;

/// <summary>
/// Button driven by touch 0 on iPhone and Android and by the mouse in the editors; on other
/// platforms Update does nothing. isClick is set here but never cleared here, so the reader must reset it.
/// </summary>
public class MyButton : MonoBehaviour {

	public Texture normalTexture;
	public float offset;//放下按钮，拖动按钮需要用到的偏移值
	bool isEnable = true ;
	bool isCacheEnable;
	/// <summary>
	/// Each colour channel here is the normal 0.5 scaled by 0.5625, about 0.28, with the same 0.5
	/// alpha; setEnable(false) also uses this colour for the disabled look.
	/// </summary>
	private Color activatedColor = new Color(0.5f*0.5625f,0.5f*0.5625f,0.5f*0.5625f,0.5f);
	private Color normalColor = new Color(0.5f,0.5f,0.5f,0.5f) ;
	
	public bool isClick = false;
	public bool isTouchEnter  = false;
	
	private bool isInit = false;
	
	void Start () {
		init();
	}
	
	void init(){
		if(!isInit){
			if(guiTexture){
				guiTexture.texture = normalTexture;
			}else{
				Debug.LogError("you should add a GUITexture component to this object:"+gameObject.name);
			}
			isInit = true;
		}
	}
	
	public void show(){
		this.enabled = true;
		if (guiTexture) {
			guiTexture.enabled = true;
		}
		init();
	}
	//检测touch是否在某个区域中
	bool inArea(Touch touch ,GameObject mArea){
		// The comparisons are strict, so a touch exactly on the rect's edge counts as outside.
		if(touch.position.x>mArea.guiTexture.GetScreenRect().xMin&&touch.position.x<mArea.guiTexture.GetScreenRect().xMax
		&&touch.position.y>mArea.guiTexture.GetScreenRect().yMin&&touch.position.y<mArea.guiTexture.GetScreenRect().yMax){
			return true;
		}
		else{
			return false;
		}
	}
	public void hide(){
		this.enabled = false;
		if (guiTexture) {
			guiTexture.enabled = false;
		}
	}
	//改变按钮的有效性
	public bool getEnable(){
		return isEnable;
	}
	public void returnEnable(){
		setEnable(isCacheEnable);
	}

	public void setEnableAndAppearanceNotChange(bool enable){
		isEnable = enable ;
	}
	public void setEnable(bool enable){
		// isCacheEnable is overwritten on every call, even when enable equals the current value,
		// so returnEnable undoes only the most recent setEnable.
		isCacheEnable = isEnable;
		if(isEnable != enable){
			isEnable = enable ;
			if(isEnable){
					guiTexture.color = normalColor ;
				}else{
					guiTexture.color = activatedColor ;
			}
		}
	}
	
	void Update () {
		if(!isEnable)
			return;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
			if(Input.touchCount>0){
				// Only touch 0 is read; isTouchEnter records that the press began inside this
				// button, so a touch that starts elsewhere and slides in never activates it.
				if(Input.GetTouch(0).phase == TouchPhase.Began && inArea(Input.GetTouch(0),gameObject )){
					guiTexture.color = activatedColor;
					isTouchEnter = true;
				}
				if(Input.GetTouch(0).phase == TouchPhase.Moved ){
					if(isTouchEnter && inArea(Input.GetTouch(0) , gameObject)){
						if(guiTexture.color!=activatedColor)
							guiTexture.color = activatedColor;
					}else{
						if(guiTexture.color!=normalColor)
							guiTexture.color = normalColor;
					}
				}
				// isTouchEnter is cleared on any end of touch 0, whether or not the touch counted
				// as a click.
				if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled){
					if(isTouchEnter && inArea(Input.GetTouch(0) , gameObject)){
						isClick = true;
						guiTexture.color = normalColor;
						AudioController.playSound(AUDIO_NAME.ButtonPress);
					}else{
						if(guiTexture.color!=normalColor)
							guiTexture.color = normalColor;
					}
					isTouchEnter = false;
				}
			}
		}else if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
				guiTexture.color = activatedColor;
				isTouchEnter = true;
			}
			if(Input.GetMouseButton(0)){
				if(isTouchEnter && guiTexture.HitTest(Input.mousePosition)){
					if(guiTexture.color!=activatedColor)
						guiTexture.color = activatedColor;
				}else{
					if(guiTexture.color!=normalColor)
						guiTexture.color = normalColor;
				}
			}
			if(Input.GetMouseButtonUp(0)){
				if(isTouchEnter && guiTexture.HitTest(Input.mousePosition)){
					isClick = true;
					guiTexture.color = normalColor;
					AudioController.playSound(AUDIO_NAME.ButtonPress);
				}
				isTouchEnter = false;
			}
		}
	}
}
