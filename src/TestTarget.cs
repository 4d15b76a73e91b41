using UnityEngine;

/// <summary>
/// The target and the items on the goal. Before each shot it lays them out for the mode and the
/// level; while the player aims and the ball flies the target moves by its type; when the ball
/// reaches the goal line the shot is tested once: the door area it crosses, the target ring and
/// the items it hits. Every shot is tested, also in the modes that show no target, because
/// FootballControl counts a goal only after the test.
/// </summary>
public class TestTarget : MonoBehaviour {
	// Radii of the bullseye, the middle and the outer ring: SetPropArea's areas 2, 1 and 0.
	private float[] ringRadius = { 0.15f, 0.35f, 0.6f };
	private const float PROP_RADIUS = 0.3f;
	// A ball crossing outside this share of the half width or half height is in the fringe.
	private const float DOOR_CENTER_SHARE = 0.6f;
	// Target speed in metres per second for the slow, median and fast types.
	private float[] moveSpeed = { 0.6f, 1.2f, 2.0f };

	// A box on the goal line that spans the goal mouth.
	public GameObject doorArea;
	public GameObject target;
	public GameObject[] props;
	// One texture per DataManger.AddScorePropType.
	public Texture[] propTextures;

	private GameObject ball;
	private DataManger theDataManger;
	private DataManger.PropMoveType moveType;
	private Vector3 moveDirection;
	private DataManger.AddScorePropType[] propTypes;

	void Start () {
		ball = GameObject.Find("qiu");
		theDataManger = DataManger.GetDataManger();
		propTypes = new DataManger.AddScorePropType[props.Length];
		hide();
	}

	private bool isShowTarget(){
		GameMode.Mode mode = GameMode.GetGameMode();
		return mode == GameMode.Mode.MODE_PROP || mode == GameMode.Mode.MODE_TIME
			|| mode == GameMode.Mode.MODE_TOURNAMENT || mode == GameMode.Mode.MODE_TWOPLAYER;
	}

	// Target and two-player modes have levels; in timed and tournament play the shots taken stand
	// for the level.
	private int currentLevel(){
		GameMode.Mode mode = GameMode.GetGameMode();
		if(mode == GameMode.Mode.MODE_PROP || mode == GameMode.Mode.MODE_TWOPLAYER){
			return theDataManger.GetLevel();
		}
		return 1 + theDataManger.getCurrentFlick();
	}

	// The items each mode lays out: energy in target mode, time in timed mode.
	private DataManger.AddScorePropType[] propKinds(){
		if(GameMode.GetGameMode() == GameMode.Mode.MODE_PROP){
			return new DataManger.AddScorePropType[]{ DataManger.AddScorePropType.DOUBLE_SCORE, DataManger.AddScorePropType.TREBLE_SCORE,
				DataManger.AddScorePropType.ADD_BLOOD, DataManger.AddScorePropType.ERASURE_DEFENDER };
		}else if(GameMode.GetGameMode() == GameMode.Mode.MODE_TIME){
			return new DataManger.AddScorePropType[]{ DataManger.AddScorePropType.DOUBLE_SCORE, DataManger.AddScorePropType.TREBLE_SCORE,
				DataManger.AddScorePropType.ADD_TIME, DataManger.AddScorePropType.ERASURE_DEFENDER };
		}
		return new DataManger.AddScorePropType[]{ DataManger.AddScorePropType.DOUBLE_SCORE, DataManger.AddScorePropType.TREBLE_SCORE,
			DataManger.AddScorePropType.ERASURE_DEFENDER };
	}

	private void hide(){
		target.SetActiveRecursively(false);
		foreach(GameObject prop in props){
			prop.SetActiveRecursively(false);
		}
	}

	// A random point on the goal line with the given margin inside the goal mouth.
	private Vector3 randomPoint(float margin){
		Bounds door = doorArea.collider.bounds;
		return new Vector3(Random.Range(door.center.x - door.extents.x + margin, door.center.x + door.extents.x - margin),
			Random.Range(door.center.y - door.extents.y + margin, door.center.y + door.extents.y - margin), door.center.z);
	}

	private float distanceOnGoal(Vector3 a, Vector3 b){
		return Vector2.Distance(new Vector2(a.x, a.y), new Vector2(b.x, b.y));
	}

	private void layOut(){
		hide();
		if(!isShowTarget()){
			return;
		}
		int level = currentLevel();
		// Two levels per type, harder as the level rises.
		moveType = (DataManger.PropMoveType)Mathf.Min((level - 1) / 2, (int)DataManger.PropMoveType.FAST_SPLASH);
		theDataManger.SetPropTypeScore(moveType);
		target.SetActiveRecursively(true);
		target.transform.position = randomPoint(ringRadius[2]);
		float sideways = Random.Range(0, 2) == 0 ? -1f : 1f;
		bool splash = moveType == DataManger.PropMoveType.SLOW_SPLASH || moveType == DataManger.PropMoveType.MEDIAN_SPLASH
			|| moveType == DataManger.PropMoveType.FAST_SPLASH;
		moveDirection = splash ? new Vector3(sideways * 0.7071f, 0.7071f, 0) : new Vector3(sideways, 0, 0);

		DataManger.AddScorePropType[] kinds = propKinds();
		int count = Mathf.Min(theDataManger.getPropNum(level), props.Length);
		for(int i = 0; i < count; i++){
			Vector3 position = randomPoint(PROP_RADIUS);
			// Items keep clear of the target's outer ring.
			while(distanceOnGoal(position, target.transform.position) < ringRadius[2] + PROP_RADIUS){
				position = randomPoint(PROP_RADIUS);
			}
			propTypes[i] = kinds[Random.Range(0, kinds.Length)];
			props[i].SetActiveRecursively(true);
			props[i].transform.position = position;
			props[i].renderer.material.mainTexture = propTextures[(int)propTypes[i]];
		}
	}

	// Horizontal types move side to side, splash types bounce about the goal mouth.
	private void moveTarget(){
		if(moveType == DataManger.PropMoveType.STANDSTILL || !target.active){
			return;
		}
		Bounds door = doorArea.collider.bounds;
		float radius = ringRadius[2];
		Vector3 position = target.transform.position + moveDirection * moveSpeed[((int)moveType - 1) / 2] * Time.deltaTime;
		if(Mathf.Abs(position.x - door.center.x) > door.extents.x - radius){
			moveDirection.x = -moveDirection.x;
			position.x = Mathf.Clamp(position.x, door.center.x - door.extents.x + radius, door.center.x + door.extents.x - radius);
		}
		if(Mathf.Abs(position.y - door.center.y) > door.extents.y - radius){
			moveDirection.y = -moveDirection.y;
			position.y = Mathf.Clamp(position.y, door.center.y - door.extents.y + radius, door.center.y + door.extents.y - radius);
		}
		target.transform.position = position;
	}

	private void testShot(){
		Vector3 p = ball.transform.position;
		Bounds door = doorArea.collider.bounds;
		float dx = Mathf.Abs(p.x - door.center.x), dy = Mathf.Abs(p.y - door.center.y);
		if(dx < door.extents.x && dy < door.extents.y){
			bool fringe = dx > door.extents.x * DOOR_CENTER_SHARE || dy > door.extents.y * DOOR_CENTER_SHARE;
			theDataManger.SetBallInDoorAreaScore(fringe ? 1 : 0);
		}
		if(target.active){
			int area = -1;
			for(int ring = ringRadius.Length - 1; ring >= 0; ring--){
				if(distanceOnGoal(p, target.transform.position) < ringRadius[ring]){
					area = ringRadius.Length - 1 - ring;
				}
			}
			if(area >= 0){
				theDataManger.SetPropArea(area);
				AudioController.playSound(AUDIO_NAME.Target);
			}
			if(area == 2){
				theDataManger.continueTargetCenterAchivemnet();
			}else{
				theDataManger.setcontinueTargetCenteZero();
			}
		}
		bool isHitProp = false;
		for(int i = 0; i < props.Length; i++){
			if(props[i].active && distanceOnGoal(p, props[i].transform.position) < PROP_RADIUS){
				theDataManger.SetAddScoreProp(propTypes[i]);
				props[i].SetActiveRecursively(false);
				AudioController.playSound(AUDIO_NAME.Prop);
				isHitProp = true;
			}
		}
		if(isHitProp){
			theDataManger.continueThreePropAchivemnet();
			if(GameMode.GetGameMode() != GameMode.Mode.MODE_PRACTICE){
				theDataManger.propAccum100Achivemnet();
			}
		}else{
			theDataManger.setContinueThreePropZero();
		}
		theDataManger.setAlreadyTestTargetsExec();
	}

	void Update () {
		switch(GameState.getState()){
		case GameState.State.GAME_STATUS_PREPARE:
		case GameState.State.GAME_STATUS_FLICK_BALL:
		case GameState.State.GAME_STATUS_BALL_FLYING:
			moveTarget();
			break;
		}
	}

	// Physics has moved the ball by now; FootballControl reads the result on the next frame.
	void LateUpdate () {
		if(GameState.getState() == GameState.State.GAME_STATUS_BALL_FLYING && !theDataManger.getAlreadyTestTargetsExec()
			&& ball.transform.position.z <= doorArea.transform.position.z){
			testShot();
		}
	}

	public void setGameState(GameState.State state){
		switch(state){
		case GameState.State.GAME_STATUS_NEW_ROUND:
		case GameState.State.GAME_STATUS_NEW_GAME:
			layOut();
			break;
		case GameState.State.GAME_STAUS_SHOW_MENU:
		case GameState.State.GAME_STAUS_GAME_RESULT:
		case GameState.State.GAME_STAUS_GAME_TOURNAMENT_SELECT:
		case GameState.State.GAME_STATUS_GAME_HELP:
			hide();
			break;
		}
	}
}
