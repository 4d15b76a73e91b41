/*
 * Runs a vertical swipe carousel for choosing a tournament level. A drag moves the fractional
 * position smoothValue.y directly. On release, currentValue.y is snapped to a momentum-adjusted
 * whole index, and while no finger is down, SmoothDamp eases smoothValue toward that index each
 * frame. Update then redraws the centred panel and any neighbour showing during scroll, sets lock
 * state from the previous tournament's saved score against unlocksValue, highlights a dot per page
 * and handles the menu and play buttons. SetUp must run before Update because it builds the page
 * size, history arrays, dots and data manager; currentValue and smoothValue are static, so every
 * instance shares them.
 */
using UnityEngine;

public class SwipControl : MonoBehaviour {
	private const int MAX_LEVEL = 6 ;
	/// <summary>
	/// SetUp overwrites this with the scaled panel size, so the inspector value only lasts until
	/// then.
	/// </summary>
	public Vector2 pxDistBetweenValues = new Vector2(320,145); 
	/// <summary>
	/// Reciprocal of the page size; a pixel coordinate times this gives pages, so at scale 1 a 241
	/// px vertical drag moves one index.
	/// </summary>
	private Vector2 partFactor = new Vector2(1,1);
	public Vector2 startValue = Vector2.zero;
	public Vector2 maxValue = new Vector2(0, 5);		
	public Rect activeArea;
	public Vector2 startActiveAreaPos = new Vector2(0 , 0);
	public Vector2 EndActiveAreaPos = new Vector2(1 , 1);
	public static Vector2 currentValue = Vector2.zero;
	/// <summary>
	/// Rounded, the value gives the shown panel index; the remainder is the scroll offset between
	/// panels.
	/// </summary>
	public static Vector2 smoothValue = Vector2.zero;
	private Vector2 smoothStartPos = Vector2.zero;
	/// <summary>
	/// A release must move the target by more than this many pages before currentValue changes.
	/// </summary>
	private Vector2 smoothDragOffset = new Vector2(0.25f, 0.25f);
	public Vector2 maxSpeed = new Vector2(20,20);
	/// <summary>
	/// Recent smoothValue history, newest at slot 0, one slot per image; at release it gives the
	/// swipe momentum.
	/// </summary>
	private float[] prevSmoothValueX;
	private float[] prevSmoothValueY;
	private float realtimeStamp;
	private float xVelocity;
	/// <summary>
	/// fingerId of the touch that began inside activeArea, or -1 while none is tracked.
	/// </summary>
	private int mouseStartArea = -1;
	private float yVelocity;
	
	private Vector2 pos;
	private bool touched;
	//detail item
	public Rect imgRect;
	public GameObject[] ImageObj;
	public GameObject[] TouranmentLock;
	public GameObject[] TouranmentUnlock;
	public GameObject[] TouranmentAceScore;
	public GameObject[] TouranmentHight;
	public GameObject[] TouranmentHightScore;
	public GameObject[] TouranmentNextScore;
	public GameObject[] TouranmentFlag;
	private GameObject[] dotObject;
	public Texture2D[] dotTexture = new Texture2D[2];
	public Texture2D lockIcon;
	public Texture2D AceIcon ;
	
	private float  alpha ;
	/// <summary>
	/// Score needed in tournament i to unlock tournament i+1; lock checks read slot index-1.
	/// </summary>
	private int[] unlocksValue = {2000,2500,3500,4000,6000,7000};
	private int[] unlockAceValue = {4000,4500,5000,6000,7000,8000};
	private  Rect  pixel; 
	public Vector3 dotRelativeCenterPos ;
	
	private Rect ClickRet ;
	public void SetUp(){
			pixel =  new Rect(0, 0,  322*MyGlobalDefine.screenScale.x,  241*MyGlobalDefine.screenScale.y);
			// Tap region of panel size whose top-left corner sits at 22.5% and 27.5% of the
			// screen, in the same top-down coordinates as pos.
			ClickRet =  new Rect(0.225f*Screen.width ,0.275f*Screen.height ,pixel.width,pixel.height);
			pxDistBetweenValues.x = pixel.width ;
			pxDistBetweenValues.y = pixel.height;
			partFactor.x = 1/pxDistBetweenValues.x;
			partFactor.y = 1/pxDistBetweenValues.y;
			smoothValue.x = Mathf.Round(currentValue.x);
			smoothValue.y = Mathf.Round(currentValue.y);
			currentValue = startValue;
			activeArea = new Rect(startActiveAreaPos.x*Screen.width, startActiveAreaPos.y*Screen.height,
				(EndActiveAreaPos.x -startActiveAreaPos.x)*Screen.width,
				(EndActiveAreaPos.y -startActiveAreaPos.y)*Screen.height);
			// The vertical limit is always the last image index.
			maxValue.y = ImageObj.GetLength(0)-1;
			prevSmoothValueX = new float[ImageObj.GetLength(0)];
			prevSmoothValueY = new float[ImageObj.GetLength(0)];
			GenerateDotGameobject();
			TheDataManger = DataManger.GetDataManger () ;
	}
	private  void GenerateDotGameobject(){
		// Keeps repeated SetUp calls from creating a second set of dots.
		if (dotObject != null) return ;
		dotObject= new GameObject[ImageObj.GetLength(0)]; 
		Vector2 imgsize = new Vector2(dotTexture[0].width* MyGlobalDefine.screenScale.x,dotTexture[0].height*MyGlobalDefine.screenScale.y) ;
		for(int i = 0 ; i < ImageObj.GetLength(0);i++)
		 {	
			dotObject[i] = new GameObject("dot" + (i.ToString())); 
			dotObject[i].transform.parent = transform ;
			dotObject[i].transform.localScale = new Vector3(0,0,0) ;
		   	dotObject[i].transform.localPosition = dotRelativeCenterPos ;
			dotObject[i].AddComponent<GUITexture>();
			dotObject[i].guiTexture.texture = dotTexture[0];
		 	// Each step is the dot height minus 13 scaled pixels, and the stack is centred, so six
		 	// dots with a 20 px step sit at 60, 40, … , -40.
		 	dotObject[i].guiTexture.pixelInset = new Rect (0 ,ImageObj.GetLength(0)*(imgsize.y -13 *MyGlobalDefine.screenScale.y)*0.5f- i *(imgsize.y -13*MyGlobalDefine.screenScale.y),imgsize.x,imgsize.y);
		}
	}
	float GetAvgValue(float[] arr) {
		float sum = 0;
		for (int i = 0; i < arr.Length; i++) {
			sum += arr[i];
		}
		// Multiplying by 0.2 gives the same result as dividing by the length 5.
		if (arr.Length == 5) {
			return sum*0.2f;
		}
		else return (sum / arr.Length);
	}
	
	void FillArrayWithValue(float[] arr, float val) {
		for (int i = 0; i < arr.Length; i++) {
			arr[i] = val;
		}
	}
	void Start () {

	}

	
	void DrawObj(GameObject obj, float offset,float alpha) {
		if (obj.guiTexture != null)
		{
			// Every drawn part gets a half-grey tint with the given alpha.
			obj.guiTexture.color = new Color(0.5f,0.5f,0.5f,alpha);
		}
	}
	void DrawAllObj( int  index ,GameObject obj, float offset, float alpha) {
		obj.SetActiveRecursively(true) ;
		// Converts a page offset to a vertical position; with a 241 px page and an 800 px screen,
		// an offset of 0.5 gives 120.5/280 ≈ 0.43.
		offset  = ((pixel.height)*offset/(Screen.height*0.35f)) ;
		obj.transform.position = new Vector3(0, offset, 0);
		TouranmentNextScore[index].GetComponent<ShowNum>().show(unlocksValue[index],2,UIUtil.NumberAlignment.Left,19);
		// Index 2, for example, unlocks once readTournamnet(1) reaches 2500.
		if(index==0 || GameData.readTournamnet(index-1) >= unlocksValue[index-1])
		{ 
			TouranmentLock[index].SetActiveRecursively(false);
			TouranmentUnlock[index].SetActiveRecursively(true);
		    TouranmentHightScore[index].GetComponent<ShowNum>().show(GameData.readTournamnet( index),2,UIUtil.NumberAlignment.Left,19);
			TouranmentHight[index].SetActiveRecursively(true);
			TouranmentFlag[index].guiTexture.texture = AceIcon;
		}
		else {
			TouranmentLock[index].SetActiveRecursively(true);
			TouranmentUnlock[index].SetActiveRecursively(false);
			TouranmentHight[index].SetActiveRecursively(false);
			TouranmentHightScore[index].GetComponent<ShowNum>().hide(TouranmentHightScore[index]);
			TouranmentFlag[index].guiTexture.texture = lockIcon;
		}
		Transform parent = obj.transform;
		// GetComponentsInChildren also returns the parent's own Transform, so the root is tinted
		// along with its children.
		Transform[] children = (parent.GetComponentsInChildren<Transform>());
		
		for (int i = 0 ; i < children.Length; i ++)
		{
			DrawObj(children[i].gameObject,offset,alpha);
		}
	}
	public  void DestoryObj () 
	{
		for(int i = 0 ; i < ImageObj.GetLength(0);i++)
		{
			Destroy(dotObject[i]) ;
		}
	}
	
	public  void DeactiveImage () {
		for(int i = 0 ; i < ImageObj.GetLength(0);i++)
		{
			// Leaves only the panel at the rounded current position active.
			if (i == ((int)Mathf.Round(smoothValue.y))) continue ;
			ImageObj[i].SetActiveRecursively(false) ;
		}
	}
	
	private bool isClickEvent ;
	 void Update () {
		touched = false;
		isClickEvent = false ;
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			pos.x = touch.position.x;
			// Flips y to a top-left origin so pos can be tested against activeArea and ClickRet.
			pos.y = Screen.height - touch.position.y;
			if (touch.phase ==  TouchPhase.Began && activeArea.Contains(pos)) {
				mouseStartArea = touch.fingerId;
				// Seeding the history with the current position makes the momentum start at zero.
				FillArrayWithValue(prevSmoothValueX, smoothValue.x);
				FillArrayWithValue(prevSmoothValueY, smoothValue.y);
			} 
			if (mouseStartArea ==  touch.fingerId) {
				touched = true;
				if (touch.phase ==  TouchPhase.Began) {
					// Anchors the drag so smoothValue does not jump at touch start; moving the
					// finger up lowers pos.y and so raises smoothValue.y.
					smoothStartPos.x = smoothValue.x + pos.x*partFactor.x;
					smoothStartPos.y = smoothValue.y + pos.y*partFactor.y;
				}
				
				smoothValue.x = smoothStartPos.x - pos.x*partFactor.x;
				smoothValue.y = smoothStartPos.y - pos.y*partFactor.y;
				// Allows 0.15 page of overscroll past either end while dragging.
				if (smoothValue.x < -0.15) smoothValue.x = -0.15f;
				else if (smoothValue.x > (maxValue.x+0.15f)) smoothValue.x = maxValue.x+0.15f;
				if (smoothValue.y < -0.15) smoothValue.y = -0.15f;
				else if (smoothValue.y > maxValue.y+0.15) smoothValue.y = maxValue.y+0.15f;
				
				if (touch.phase ==  TouchPhase.Ended || touch.phase ==  TouchPhase.Canceled) {
				    //测试点击动作 
					if ( Mathf.Abs(smoothValue.y - Mathf.Round(smoothValue.y))<0.04f && ClickRet.Contains(pos) ){
						isClickEvent = true ;
					}
				
					// The projected stop is smoothValue plus its change since the history average;
					// with target 2, position 2.3 and average 2.0 it is 2.6, which differs by more
					// than 0.25, so the target becomes 3.
					if (currentValue.y - (smoothValue.y + (smoothValue.y - GetAvgValue( prevSmoothValueY))) > smoothDragOffset.y || 
						currentValue.y - (smoothValue.y + (smoothValue.y -  GetAvgValue( prevSmoothValueY))) < -smoothDragOffset.y)
					{
						currentValue.y = Mathf.Round(smoothValue.y + (smoothValue.y - GetAvgValue( prevSmoothValueY)));
						// Carries the swipe speed into the SmoothDamp easing that follows.
						yVelocity = smoothValue.y - GetAvgValue( prevSmoothValueY); 
						if (currentValue.y > maxValue.y) currentValue.y = maxValue.y;
				   		else if (currentValue.y < 0) currentValue.y = 0;
					} 
					 
					mouseStartArea = -1;
 				}
			}
			
			
			// Shifts the history by one slot on each frame that has a touch.
			for (int i = prevSmoothValueX.Length - 1; i > 0; i--) {
				prevSmoothValueX[i] = prevSmoothValueX[i-1];
				prevSmoothValueY[i] = prevSmoothValueY[i-1];
			}
			prevSmoothValueX[0] = smoothValue.x;                                                                       
			prevSmoothValueY[0] = smoothValue.y;
		} 
		if (touched ==  false) {
			// Uses a 0.2 s smooth time, speed capped by maxSpeed, and the real-time frame delta,
			// so Time.timeScale does not affect the easing.
			smoothValue.x = Mathf.SmoothDamp(smoothValue.x, currentValue.x, ref xVelocity, 0.2f, maxSpeed.x, Time.realtimeSinceStartup-realtimeStamp);
			smoothValue.y = Mathf.SmoothDamp(smoothValue.y, currentValue.y, ref yVelocity, 0.2f, maxSpeed.y, Time.realtimeSinceStartup-realtimeStamp);
		}
		
		realtimeStamp = Time.realtimeSinceStartup;

		// Signed distance, in pages, from the nearest whole index.
		float offset = (smoothValue.y - Mathf.Round(smoothValue.y));
		for(int i = 0 ; i < ImageObj.GetLength(0);i++)
		{
			 // Hides every panel, then the code below reactivates at most three of them.
			 ImageObj[i].SetActiveRecursively(false) ;
		}
		if(Mathf.Round(smoothValue.y) >= 0 && Mathf.Round(smoothValue.y) <ImageObj.GetLength(0))
		{
			index =( int)Mathf.Round(smoothValue.y);
			if(index==0 || GameData.readTournamnet(index-1) >= unlocksValue[index-1])
			{
				 Play_button.setEnable(true);
			}
			else{
				Play_button.setEnable(false);
			}
			// The centred panel fades as it moves off centre, reaching alpha 0.5 halfway between
			// pages.
			DrawAllObj( index,ImageObj[(int)Mathf.Round(smoothValue.y)],offset ,1 -Mathf.Abs(offset));
		}
		
		alpha = -offset ;
		// A negative offset brings the previous panel into view, drawn one page away at full
		// alpha.
		if( alpha > 0 && (Mathf.Round(smoothValue.y)-1) >=0 && (Mathf.Round(smoothValue.y) -1) < ImageObj.GetLength(0)){
			index = (int)Mathf.Round(smoothValue.y) -1;
			DrawAllObj( index,ImageObj[index ],offset +1 ,1);
		}
		
		alpha = offset; 
		// A positive offset brings the next panel into view, drawn one page the other way.
		if(alpha>0 && ((Mathf.Round(smoothValue.y)+1) < ImageObj.GetLength(0)) && ((Mathf.Round(smoothValue.y)+1) >=0))
		{
			index = (int)Mathf.Round(smoothValue.y) + 1; 
			DrawAllObj(index,ImageObj[index],offset -1,1);
		}
		
		for(int i=0 ; i < ImageObj.GetLength(0) ; i++)
		{
			// The dot for the rounded index gets the second texture and all other dots get the
			// first.
			if(i==(Mathf.Round(smoothValue.y))) {
				dotObject[i].guiTexture.texture = dotTexture[1] ;
			}
			else dotObject[i].guiTexture.texture = dotTexture[0] ;
		}

		
		if(Menu_button.isClick)
		{
			Menu_button.isClick = false;
			GameState.setState(GameState.State.GAME_STAUS_SHOW_MENU);
			// Snaps the position so the carousel reopens on a whole page.
			smoothValue.y = Mathf.Round(smoothValue.y);
         }
		else if(Play_button.isClick || ( Play_button.getEnable() && isClickEvent ))
		{ 
			isClickEvent = false ;
			Play_button.isClick = false ;
			TheDataManger.setTournamnetLevel(((int)Mathf.Round(smoothValue.y)));
			smoothValue.y = Mathf.Round(smoothValue.y);
			goPlay();
			// Turns off the whole selector once a level has been chosen.
			gameObject.SetActiveRecursively(false) ;
		}
		
	}
	private  DataManger TheDataManger ;
	public int index ;
	
	private void goPlay(){
		// Acts only in the tournament-select state: help mode if readPlayHelp is set, otherwise
		// the start animation on the first open of this game mode, otherwise a new round.
		if(GameState.getState() == GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT){
			if(GameData.readPlayHelp()){
				GameMode.SetGameMode(GameMode.Mode.MODE_HELP) ;
				GameState.setState(GameState.State.GAME_STATUS_GAME_HELP);
				HelpState.setState(HelpState.State.HELP_SURE_DLG);
				TheDataManger.setHitHelpBtnInHelpScence(false) ;
			}else{
				if(TheDataManger.getIsFirstOpenGame((int)GameMode.GetGameMode())){
					GameState.setState(GameState.State.GAME_STAUS_START_ANIMATION);
					TheDataManger.setIsFirstOpenGame((int)GameMode.GetGameMode()) ;
				}else{
					GameState.setState (GameState.State.GAME_STATUS_NEW_ROUND);
				}
			}
		}
	}
	public MyCombinButton Menu_button ;
	public MyCombinButton Play_button ;
}
