/*
 * Same touch and mouse press logic as a single GUITexture button, but the highlight goes to every
 * GUITexture under this object's parent, so a button built from several textures darkens as one.
 * It reads only touch 0 on iPhone and Android and the left mouse button in the editors. isClick is
 * set on a release inside the texture and is not cleared in this class.
 */
using UnityEngine;

public class MyCombinButton : MonoBehaviour {

	public Texture normalTexture;

public float offset;//放下按钮，拖动按钮需要用到的偏移值
	bool isEnable = true  ;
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
	/// <summary>
	/// GetComponentsInChildren includes the parent itself, so the parent, this object's siblings
	/// and all their active descendants that have a GUITexture get the colour; inactive ones are
	/// skipped because includeInactive is not passed, and this object must have a parent.
	/// </summary>
	void setColor(Color color){
		Transform parent = this.transform.parent;
		Transform[] children = parent.GetComponentsInChildren<Transform>();
		foreach(Transform child in children){
			if(child.gameObject.guiTexture){
				child.gameObject.guiTexture.color = color;
			}
		}
	}
	/// <summary>
	/// Colours obj and every active descendant of it that has a GUITexture.
	/// </summary>
	void setColorInChild(Color color,GameObject obj){
		Transform parent = obj.transform;
		Transform[] children = parent.GetComponentsInChildren<Transform>();
		foreach(Transform child in children){
			if(child.gameObject.guiTexture){
				child.gameObject.guiTexture.color = color;
			}
		}
	}
	/// <summary>
	/// Disabling paints the whole group in the pressed colour and enabling paints it in the normal
	/// colour; nothing happens when the value is unchanged.
	/// </summary>
	public void setEnable(bool enable){
		if(isEnable != enable){
			isEnable = enable ;
			if(isEnable){
					setColor(normalColor);
				}else{
					setColor(activatedColor);
			}
		}
	}
	public void setEnableAndAppearanceNotChange(bool enable){
		isEnable = enable ;
	}
	public bool getEnable(){
		return isEnable;
	}
	void Update () {
		if(!isEnable)
			return;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
			if(Input.touchCount>0){
				if(Input.GetTouch(0).phase == TouchPhase.Began && inArea(Input.GetTouch(0),gameObject )){
					setColor(activatedColor);
					isTouchEnter = true;
				}
				if(Input.GetTouch(0).phase == TouchPhase.Moved ){
					if(isTouchEnter && inArea(Input.GetTouch(0) , gameObject)){
						// Only this object's own colour is checked, so a group texture recoloured
						// elsewhere is not corrected until this one differs too.
						if(guiTexture.color!=activatedColor)
							setColor(activatedColor);
					}else{
						if(guiTexture.color!=normalColor)
							setColor(normalColor);
					}
				}
				// isTouchEnter resets on every release, so the next press must start inside again.
				if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled){
					if(isTouchEnter && inArea(Input.GetTouch(0) , gameObject)){
						isClick = true;
						setColor(normalColor);
						AudioController.playSound(AUDIO_NAME.ButtonPress);
					}else{
						if(guiTexture.color!=normalColor)
							setColor(normalColor);
					}
					isTouchEnter = false;
				}
			}
		}else if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
				setColor(activatedColor);
				isTouchEnter = true;
			}
			if(Input.GetMouseButton(0)){
				if(isTouchEnter && guiTexture.HitTest(Input.mousePosition)){
					if(guiTexture.color!=activatedColor)
						setColor(activatedColor);
				}else{
					if(guiTexture.color!=normalColor)
						setColor(normalColor);
				}
			}
			if(Input.GetMouseButtonUp(0)){
				if(isTouchEnter && guiTexture.HitTest(Input.mousePosition)){
					isClick = true;
					setColor(normalColor);
					AudioController.playSound(AUDIO_NAME.ButtonPress);
				}
				isTouchEnter = false;
			}
		}
	}
}
