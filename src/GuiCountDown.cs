/*
 * Shows a ready/go countdown on this object's GUITexture: show starts the ReadyGo3 animation and
 * sets countDown to 1, and each Clock call shows the texture for the current count, plays its
 * sound and decrements the count.
 */
using UnityEngine;

public class GuiCountDown : MonoBehaviour {
	public Texture texture3 ;
	public Texture texture2 ;
	public Texture texture1 ;
	public Texture textureGo ;
	
	int countDown = 3;
	
	private Vector2 theMinWidthHeight_Ready = new Vector2(157,39);
	private Vector2 theMaxWidthHeight_Ready = new Vector2(314,78);
	private Vector2 theMinWidthHeight_Go = new Vector2(157,39);
	private Vector2 theMaxWidthHeight_GO = new Vector2(314,78);
	// Use this for initialization
	void Start () {
		InitAnmination();
	}
	//initial animation 初始化动画 
	void InitAnmination(){
	}
	public void show(){
		this.enabled = true;
		countDown = 1;
		animation.Play("ReadyGo3");
	}
	public void hide(){
		this.enabled = false;
		if (guiTexture) {
			guiTexture.enabled = false;
		}
		animation.Stop("ReadyGo3");
	}
	void Clock(){
		// Starting from show's value of 1, successive calls go 1 (enable texture, Ready sound), 0
		// (Go sound and texture), then -1 (hide); values below -1 do nothing.
		switch(countDown){
		case 3:
			guiTexture.texture = texture3;
			break;
		case 2:
			guiTexture.texture = texture2;
			break;
		case 1:
			if (guiTexture) {
			guiTexture.enabled = true;
			}
			AudioController.playSound(AUDIO_NAME.Ready);
			guiTexture.texture = texture1;
			break;
		case 0: 
			AudioController.playSound(AUDIO_NAME.Go);
			guiTexture.texture = textureGo;
			break;
		case -1:
			hide();
			break;
		default:
			break;
		}
		--countDown;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
