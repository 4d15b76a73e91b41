/*
 * Each cell reacts to a tap that starts and ends inside its GUITexture. If the cell is enabled, it
 * clears the unlock tips, hides UnLockTuo, moves SelectFlag onto the cell, saves the skin index
 * and puts the matching texture on the qiu ball's material; if disabled, it shows UnLockTuo and
 * two lines of unlock requirements instead. setActive switches all input handling off, while
 * setEnable only chooses between selecting and showing tips, so a locked cell still highlights and
 * plays the press sound.
 */
using UnityEngine;

/// <summary>
/// One cell of the ball-skin picker. Its behaviour depends on gameObject.name, which maps to a flag
/// position, a saved index and a texture under Resources/Ball. Only iPhone and Android touch is
/// handled; there is no mouse branch.
/// </summary>
public class MySelectButton : MonoBehaviour {

	public Texture normalTexture;
	public float offset;//放下按钮，拖动按钮需要用到的偏移值
	
	public GameObject qiu ;
	private Color activatedColor = new Color(0.5f*0.5625f,0.5f*0.5625f,0.5f*0.5625f,0.5f);
	private Color normalColor = new Color(0.5f,0.5f,0.5f,0.5f) ;
	/// <summary>
	/// isEnable here means unlocked: it does not stop Update, and changing it leaves the colour
	/// alone.
	/// </summary>
	private bool isEnable = true ;
	public bool isClick = false;
	public bool isTouchEnter  = false;
	
	public GameObject SelectFlag;
	public GameObject UnLockTips; 
	public GameObject UnLockTipsEX; 
	
	public GameObject UnLockTuo;
	public void show(){
		this.enabled = true;
		if (guiTexture) {
			guiTexture.enabled = true;
		}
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
	public bool getEnable(){
		return isEnable ;
	}
	public void setEnable(bool enable){
		if(isEnable != enable){
			isEnable = enable ;
		}
	}
	/// <summary>
	/// This is the flag that gates Update; false makes the cell ignore touches entirely.
	/// </summary>
	private bool isActive = true;
	public void setActive(bool active){
		isActive = active;
	}
	
	/// <summary>
	/// Colours every active GUITexture under this object's parent, so the parent must exist, and
	/// any cells sharing that parent are tinted together.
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
	void setColorInChild(Color color,GameObject obj){
		Transform parent = obj.transform;
		Transform[] children = parent.GetComponentsInChildren<Transform>();
		foreach(Transform child in children){
			if(child.gameObject.guiTexture){
				child.gameObject.guiTexture.color = color;
			}
		}
	}
	
	void Update () {
		if(!isActive)
			return;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
			if(Input.touchCount>0){
				// As in the other buttons, only touch 0 is read, and isTouchEnter requires the
				// press to begin inside this cell.
				if(Input.GetTouch(0).phase == TouchPhase.Began && inArea(Input.GetTouch(0),gameObject )){
					setColor(activatedColor);
					isTouchEnter = true;
				}
				if(Input.GetTouch(0).phase == TouchPhase.Moved ){
					if(isTouchEnter && inArea(Input.GetTouch(0) , gameObject)){
						// Only this object's colour is checked before the whole group is
						// recoloured.
						if(guiTexture.color!=activatedColor)
							setColor(activatedColor);
					}else{
						if(guiTexture.color!=normalColor)
							setColor(normalColor);
					}
				}
				if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled){
					if(isTouchEnter && inArea(Input.GetTouch(0) , gameObject)){
						isClick = true;
						setColor(normalColor);
						AudioController.playSound(AUDIO_NAME.ButtonPress);
						// Only these eight names do anything on release; any other name still gets
						// isClick and the sound but no selection.
						if(gameObject.name == "GUI_Show_Select_First_1")
						{
							// This first cell has no locked branch, so when isEnable is false a
							// tap on it changes nothing beyond the highlight and the sound.
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null;
								UnLockTipsEX.guiText.text = null;
								UnLockTuo.active = false;
								// Flag positions form a two-column grid: x is 0.171652 on the left
								// and 0.4984392 on the right, and y steps down through 0.5269297,
								// 0.3379845, 0.153 and -0.034, with z kept at -4.
								SelectFlag.transform.localPosition = new Vector3(0.171652f, 0.5269297f, -4.0f); 
								// The saved indices are 0,1,2,4,3,5,6,7 in name order: Four saves
								// 4 with zuqiu5 and Five saves 3 with zuqiu4, so the index equals
								// the texture's number minus one, not the cell's place in the
								// grid.
								GameData.saveSelectTexture(0);	
    							// Resources.Load returns null when no asset exists at that path
    							// under a Resources folder, and the as cast gives null for a
    							// non-Texture2D asset; in either case mainTexture becomes null.
    							qiu.renderer.material.mainTexture = 
        							Resources.Load("Ball/zuqiu1") as Texture2D;
							}
						}
						else if(gameObject.name == "GUI_Show_Select_Second_1")
						{
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null;
								UnLockTipsEX.guiText.text = null;
								UnLockTuo.active = false;
								SelectFlag.transform.localPosition = new Vector3(0.4984392f, 0.5269297f, -4.0f);
								GameData.saveSelectTexture(1);	
  						  		qiu.renderer.material.mainTexture = 
    	    						Resources.Load("Ball/zuqiu2") as Texture2D;  
							}
							else
							{
								// For locked cells UnLockTuo is shown and both tip lines are set;
								// the order of these three assignments varies between cells but
								// gives the same result.
								UnLockTuo.active = true;
								UnLockTips.guiText.text = "Target Mode Level 6 OR";
								UnLockTipsEX.guiText.text = "Timed Mode 10000 points.";
							}
						}
						else if(gameObject.name == "GUI_Show_Select_Third_1")
						{
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null;
								UnLockTipsEX.guiText.text = null;
								UnLockTuo.active = false;
								SelectFlag.transform.localPosition = new Vector3(0.171652f, 0.3379845f, -4.0f) ; 
								GameData.saveSelectTexture(2);	
    							qiu.renderer.material.mainTexture = 
        							Resources.Load("Ball/zuqiu3") as Texture2D;
							}
							else
							{
								UnLockTips.guiText.text = "Target Mode Level 11 OR";
								UnLockTipsEX.guiText.text = "Timed Mode 15000 points.";
	 							UnLockTuo.active = true;
							}
						}
						else if(gameObject.name == "GUI_Show_Select_Four_1")
						{
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null;
								UnLockTipsEX.guiText.text = null;
								UnLockTuo.active = false;
								SelectFlag.transform.localPosition = new Vector3(0.4984392f, 0.3379845f, -4.0f);
								GameData.saveSelectTexture(4);	
    							qiu.renderer.material.mainTexture = 
        							Resources.Load("Ball/zuqiu5") as Texture2D;  		
							}
							else
							{
								UnLockTips.guiText.text = "Target Mode Level 16 OR";
								UnLockTipsEX.guiText.text = "Timed Mode 20000 points.";
	 							UnLockTuo.active = true;
							}
						}
						else if(gameObject.name == "GUI_Show_Select_Five_1")
						{
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null ;
								UnLockTipsEX.guiText.text = null;
								UnLockTuo.active = false;
								SelectFlag.transform.localPosition = new Vector3(0.171652f, 0.153f, -4.0f); 
								GameData.saveSelectTexture(3);	
    							qiu.renderer.material.mainTexture = 
        							Resources.Load("Ball/zuqiu4") as Texture2D;  
							}
							else
							{
								UnLockTips.guiText.text = "Target Mode Level 21 OR"; 
								UnLockTipsEX.guiText.text = "Timed Mode 25000 points.";
	 							UnLockTuo.active = true;
							}
						}
						else if(gameObject.name == "GUI_Show_Select_Six_1")
						{
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null;
								UnLockTipsEX.guiText.text = null; 
								UnLockTuo.active = false;
								SelectFlag.transform.localPosition = new Vector3(0.4984392f, 0.153f, -4.0f); 
								GameData.saveSelectTexture(5);	
    							qiu.renderer.material.mainTexture = 
        							Resources.Load("Ball/zuqiu6") as Texture2D;
							}
							else
							{
								UnLockTips.guiText.text = "Tournament Mode Level 26 OR"; 
								UnLockTipsEX.guiText.text = "Timed Mode 30000 points.";
	 							UnLockTuo.active = true;
							}
						}
						else if(gameObject.name == "GUI_Show_Select_Seven_1")
						{
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null;
								UnLockTipsEX.guiText.text = null; 
								UnLockTuo.active = false;
								SelectFlag.transform.localPosition = new Vector3(0.171652f, -0.034f, -4.0f);
								GameData.saveSelectTexture(6);	
    							qiu.renderer.material.mainTexture = 
        							Resources.Load("Ball/zuqiu7") as Texture2D;    							
							}
							else
							{
								UnLockTips.guiText.text = "Tournament Mode Unlock" ;
								UnLockTipsEX.guiText.text = "QUARTER-FINAL.";
								UnLockTuo.active = true;
							}
						}
						else if(gameObject.name == "GUI_Show_Select_Eight_1")
						{
							if(isEnable == true)
							{
								UnLockTips.guiText.text = null;
								UnLockTipsEX.guiText.text = null;
								UnLockTuo.active = false;
								SelectFlag.transform.localPosition = new Vector3(0.4984392f, -0.034f, -4.0f);
								GameData.saveSelectTexture(7);	
    							qiu.renderer.material.mainTexture = 
        							Resources.Load("Ball/zuqiu8") as Texture2D;
							}
							else
							{
								UnLockTips.guiText.text = "Tournament Mode Unlock" ;
								UnLockTipsEX.guiText.text = "FINAL";
								UnLockTuo.active = true;
							}
						}
					}else{
						// A release outside, or of a touch that began elsewhere, only restores the
						// normal colour.
						if(guiTexture.color!=normalColor){
							setColor(normalColor);
						}
					}
					// Reset on every release, so each tap must begin inside the cell again.
					isTouchEnter = false;
				}
			}
		}
	}
}
