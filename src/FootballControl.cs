/*
 * Runs one free-kick shot on the ball object, driven by the shared GameState and HelpState values
 * it reads each frame. Update dispatches by state: a new round places the ball, camera and keeper,
 * onPrepare waits for a swipe, OnFlick samples it, and FilckBall turns it into a launch velocity
 * plus a sideways curve force. OnFlying then decides goal or miss and starts the keeper's
 * reaction. FixedUpdate applies the curve and in-flight steering forces, and LateUpdate makes the
 * camera follow. Help mode repeats this path through parallel methods, with tutorial pauses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FootballControl : MonoBehaviour
{
    //游戏球门的宽和高
    private float FOOTBALL_DOOR_HALF_WIDTH = 3.416045f;
    /// <summary>
    /// Replaced in CalDoorHightAndWidth by the bar's world y less one ball radius, so the goal
    /// checks in OnFlying need the ball's centre at least a radius below the bar.
    /// </summary>
    private float FOOTBALL_DOOR_HEIGHT = 1.44684f;
    private const float MAX_SPEED = 30.0f;                                                                                         //最大速度
    /// <summary>
    /// Multiplier on |velocity.z| in FixedUpdate. From forward speed 11.1 up, the factor clamps to
    /// 1 and the in-flight force is kept; below that the force is cut each step, and speed 5.55
    /// halves it every physics step.
    /// </summary>
    private const float MAX_SPEED_REC = 0.09f;
    private const float FOOTBALL_FILD_HALF_WIDTH = 20.0f;                                                                        //球场的宽度的一般
    /// <summary>
    /// Compared after multiplying by MyGlobalDefine.screenScale.y. A release must end more than
    /// this many scaled pixels above its start to kick, and in CalTheFarthestPointFromList the
    /// first and last samples must be this far apart before a curve is looked for.
    /// </summary>
    private const int MIN_FLICK_DISTANCE = 32;                                                                                   //电阻响应的最小宽度
    private const float MAX_VELOCITY_FINGER_X = 0.12f;
    private const float MIN_VELOCITY_FINGER_X = -1.2f;
    private const float MAX_VELOCITY_FINGER_Y = 2.0f;
    /// <summary>
    /// Also shrinks FOOTBALL_DOOR_HALF_WIDTH in CalDoorHightAndWidth. Multiplied by that half
    /// width, it marks the centre zone in PlayAnimation where the keeper saves straight on instead
    /// of diving.
    /// </summary>
    private const float UP_WARD_X = 0.1f;                                                                                        //向上预计偏移的X范围系数
    private const float UP_WARD_Y = 0.35f;                                                                                       //向上预计偏移的Y范围系数
    private const float CHEST_FRONT_X = 0.15f;                                                                                   //胸停预计偏移的X范围系数
    private const float CHEST_FRONT_Y = 0.20f;                                                                                   //胸停预计偏移的Y范围系数
    private const float SWOOP_X = 0.15f;                                                                                         //前扑预计偏移的X范围系数
    /// <summary>
    /// Shared by four places: a height share in PlayAnimation's centre zone, the x share for a high
    /// side dive, the 0.3 s arrival time that starts the keeper in OnHelpFlying, and the SmoothDamp
    /// time in AdjustCameraPosition. Changing it changes all four.
    /// </summary>
    private const float SWOOP_Y = 0.3f;                                                                                          //前扑预计偏移的Y范围系数
    private const float DOWN_WARD_X = 0.15f;                                                                                     //下扑预计偏移的X范围系数
    private const float DOWN_WARD_Y = 0.15f;                                                                                     //下扑预计偏移的Y范围系数
    private const float LEFT_UP_X = 0.2f;                                                                                        //左右上角预计偏移的X范围系数
    /// <summary>
    /// Used twice in FilckBall and HelpFlickBall: as angleA, the swipe-length share of apex height
    /// for a straight flick, and as the factor that turns cave_cos times launch speed into the
    /// curve force addTheForceX.
    /// </summary>
    private const float LEFT_UP_Y = 0.4f;                                                                                        //左右上角预计偏移的Y范围系数
    /// <summary>
    /// Multiplied by screenScale.y. Only an upward swipe longer than this runs the curve search;
    /// shorter swipes launch straight, with cave_cos left at its reset value of zero.
    /// </summary>
    private const float THE_MIN_CAVE_DISTANCE = 50.0f;                                                                           //用户预计出的弯曲线的最小的长度
    /// <summary>
    /// RIGHT is the smaller x bound and LEFT the larger. Both are the door's post x moved inward by
    /// BALL_EXTENS_X, and a goal needs RIGHT &lt; x &lt; LEFT. For example, a door at x 0 with
    /// scaled width 7 and ball radius 0.1 gives −3.4 and 3.4.
    /// </summary>
    private float FOOTBALL_DOOR_HALF_WIDTH_LEFT;                                                                                 //球门的宽度系数
    private float FOOTBALL_DOOR_HALF_WIDTH_RIGHT;                                                                                //球门的宽度系数
    private float FOOTBALL_DOOR_LEN;                                                                                             //球门的宽度系数
    /// <summary>
    /// Set in CalDoorHightAndWidth to 95% of half the ball mesh's x size. It insets the goal bounds
    /// and sets how far past the goal line a ball must travel before it counts as a miss.
    /// </summary>
    private float BALL_EXTENS_X;                                                                                                 //球的半径
    private const float THE_GROUND_Y = -0.5854789f;                                                                              //球场的高度
    /// <summary>
    /// Overwritten in CalDoorHightAndWidth with the door's z minus its full scaled depth. OnFlying
    /// compares the ball's z against it, and a smaller z means past the line.
    /// </summary>
    private float FOOTBALL_FIELD_RINGSIDE_Z = -44.60324f;                                                                        //球门线的Z坐标
    /// <summary>
    /// Recomputed each physics step in FixedUpdate as clamp01(|velocity.z| × MAX_SPEED_REC) and
    /// multiplied into both force fields.
    /// </summary>
    private float thresold;                                                                                                      //阈值
    private const float QIU_MASS = 0.5f;                                                                                         //球的质量
    private const float QIU_MASS_REC = 2.0f;                                                                                     //球的质量的倒数
    private const float FRICTION_FACTOR = 2.95f;
    private float DEFERENCE_VELOCITY_Z;                                                                                          //z轴速度的差
    private float DEFERENCE_VELOCITY_Y;                                                                                          //y轴速度的差
    /// <summary>
    /// Lower clamp, in scaled pixels per millisecond, for the swipe's vertical speed in FilckBall
    /// and HelpFlickBall.
    /// </summary>
    private float MIN_FLICK_SPEED_Y;                                                                                             //最小速度
    private float screenWidth, screenHeight;                                                                                     //屏幕的宽度和高度
    private float screenWidthScale;                                                                                              //当前屏幕的宽度和原来屏幕宽度的比例系数
    private float screenHeightScale;                                                                                             //当前屏幕的宽度和原来屏幕高度的比例系数
    /// <summary>
    /// Read as eulerAngles.y, so it lies in 0 to 360. FilckBall subtracts 180 and turns the launch
    /// velocity by the remainder, which matches the yaw SetCamera gave the camera.
    /// </summary>
    private float angelDeletY;                                                                                                   //手指滑动角度和相机角度的差，用于滑动方向的调正
    private Vector3 prePosition;
    #region 比赛模式
    private const int MODE_TIME = 60;                                                                                            //限定时间模式
    private const int MODE_PRO_BAR = 10;                                                                                         //现定射门次数
    #endregion
    Transform theTransform;                                                                                                      //球的坐标
    Transform theCameraTransform;                                                                                                //摄像机坐标
    Vector3 startPosition;                                                                                                       //开始时球头点坐标
    Quaternion theCameraStartRotation;                                                                                           //摄像机开始是转动角度
    Vector3 cameraStartPosition;                                                                                                 //摄像机开始坐标
    Vector3 keeperAnimationPosition;                                                                                             //球门守门员初始位置
    /// <summary>
    /// Set to −1 after a launch, so OnFlick and OnHelpFlick skip every touch until onPrepare,
    /// helpPrepare or FlyingChange picks a new finger.
    /// </summary>
    int flickFingerId;                                                                                                           //滑动球的手指ID
    Vector2 fingerFlickStartPosition;                                                                                            //滑动球的起始位置
    float flickStartTime;                                                                                                        //滑动球的起始时间
    Vector2 fingerFlickEndPosition;                                                                                              //滑动球的结束位置
    float flickEndTime;                                                                                                          //滑动球的结束时间
    /// <summary>
    /// Parallel to theTouchTimeList: each Moved sample adds a point here and its Time.time there,
    /// so index i in both lists is the same sample. CalTheFarthestPointFromList relies on this.
    /// </summary>
    private List<Vector2> theTouchPointList = new List<Vector2>();                                                               //缓存预测的手指点
    private List<float> theTouchTimeList = new List<float>();                                                                    //缓存预测的手指点的时间
    TrailRenderer theTrailRender;                                                                                                //球的运动轨迹属性
    float waitTime;                                                                                                              //等待的时间
    /// <summary>
    /// Set when FlyingChange adopts a finger and cleared only by InitOther, so no second finger is
    /// adopted during one flight.
    /// </summary>
    bool isSelectFingerId;                                                                                                       //是否已经选中手指ID
    /// <summary>
    /// Set in SetCamera as ball z minus door z. FilckBall divides it by forward speed to get
    /// normalTime, the rough flight time to the door.
    /// </summary>
    float theBallAndDoorDistance;                                                                                                //球和大门的距离
    #region UI
    public GameObject ballDoor;                                                                                                  //大门
    public GameObject ball, ballShadow;                                                                                          //球和球的影子
    public GameObject DetailSmoke;
    public GameObject gui_Show_Result;
    private GameObject gui_Game_Start_Tips;
    private GameObject gui_Finger;
    private GameObject gui_Help_Info;
    private GameObject gui_Help_Info_Ex;
    public GameObject qiumen;
    #endregion
    private float theFarthestPointTime;                                                                                          //最远点的时间
    /// <summary>
    /// X is set by the curve at launch. An in-flight swipe overwrites both, FixedUpdate pushes them
    /// each step, and every result branch zeroes them.
    /// </summary>
    float addTheForceX, addTheForceY;                                                                                            //添加的力的数值
    /// <summary>
    /// Becomes true once the ball reaches THE_GROUND_Y and stays true until PREPARE or HELP_OVER.
    /// While it is true, FixedUpdate stops adding the curve and steering forces.
    /// </summary>
    bool isHitGround = false;                                                                                                    //球是否已经在地面上
    float maxLen;                                                                                                                //最大长度
    Vector2 theFarthestPoint = new Vector2(0.0f, 0.0f);                                                                          //最远点
    Vector2 slideV;
    /// <summary>
    /// Signed curve factor from CalAddTheCurveForce. Zero means straight; otherwise its size lies
    /// between about 0.71 and 0.98 and its sign picks the curve side. FilckBall also reads a
    /// non-zero value as the flag to aim from the farthest swipe point.
    /// </summary>
    float cave_cos;
    /// <summary>
    /// Offset from ball to camera, set in SetCamera. AdjustCameraPosition subtracts it from the
    /// ball position to build the follow target.
    /// </summary>
    Vector3 theCameraToBall;                                                                                                     //相机和球之间的距离
    bool isArrivePausePoint = false;                                                                                             //是否已经达到暂停点
    float pauseTime;                                                                                                             //两次手势之间的最小时间
    /// <summary>
    /// Cleared when OnFlying decides a result, so FlyingChange ignores further swipes for that
    /// kick. InitOther sets it again.
    /// </summary>
    bool isAcceptTouchEvent = true;                                                                                              //是否接受手势事件
    /// <summary>
    /// Counts finished help kicks. HelpFlickBall accepts a straight flick only while it is zero.
    /// </summary>
    int helpIndex;                                                                                                               //当前手势的索引
    /// <summary>
    /// Makes the keeper react once per kick. The flying methods clear it when they play the save,
    /// and InitOther or the help resets set it again.
    /// </summary>
    bool isNotStartPlayKeeperAnimation = true;                                                                                   //是否还未开始播放守门员动画
    bool isFirstSampleTouchPoint = true;                                                                                         //是否是第一次手势点
    #region animtion
    private int currentPlayFrame;                                                                                                //记录滑动球的时间
    public Animation keeperAnimation;                                                                                            //守门员动画 
    public GameObject jusedonghua1, gui_Show_Colide_People;                                                                      //守门员的位置和人墙碰撞的影像
    public Animation peopleWall;                                                                                                 //人墙动作

    /// <summary>
    /// Same point as keeperAnimationPosition; both are read in Awake. This one is the start and end
    /// of the clip built in GenerationAnimationKeep, while the other resets keeperAnimation's
    /// transform.
    /// </summary>
    private Vector3 theKeepPosition;                                                                                             //守门员初始位置

    float cameraAngel;                                                                                                           //摄像机的偏移角度，在滑动的时候进行调整
    public GameObject theBall;                                                                                                   //足球的游戏物体
    private float FPS;
    #endregion
    public float debugAngularVelocityLength;                                                                                     //debug的时候的中断角度值
    public GameObject cube111;
    public float testZ;
    float idleTime;                                                                                                              //守门员待机时间
    public DataManger TheDataManger;                                                                                             //全局配置数据类
    int cacheIndex;                                                                                                              //球门随机分配位置时的函数
    /// <summary>
    /// Velocity given to the ball when the mouse is pressed on a Windows player or editor, in place
    /// of a computed flick.
    /// </summary>
    public Vector3 test = new Vector3(2, 6, 28);                                                                                 //预判飘的效果
    #region prepareForEffect
    private const float MAX_VELOCITY_Z = 36.0f;
    private const float MIN_VELOCITY_Z = 30.0f;
    private const float MAX_VELOCITY_Y = 7.5f;
    private const float MIN_VELOCITY_Y = 3.0f;
    /// <summary>
    /// Upper clamp, in scaled pixels per millisecond, for the swipe's vertical speed. The clamped
    /// speed divided by it gives the 0-to-1 ratio that drives forward speed and lift in FilckBall.
    /// </summary>
    private const float MAX_FLICK_SPEED_Y = 5.0f;
    private const float MAX_FLICK_DISTANCE = 800.0f;
    Vector3 theBallCenterPosition = new Vector3(-0.00677f, -0.54547f, -27.1768f);                                                      //球的中心的坐标
    Vector3 theCameraCentetPosition = new Vector3(0.00383177f, 0.617f, -26.15563f);                                                    //摄像机中心点的坐标
    private Vector3 CAMERA_LOOK_CENTER = new Vector3(-0.2419893f, -0.5082374f, -43.40334f);                                            //开始是摄像机的看的位置
    /// <summary>
    /// Bounds on the sine of the angle between the swipe's chord and its start-to-farthest-point
    /// leg. Below 0.2 the swipe is treated as straight; above 0.7 it is treated as 0.7.
    /// </summary>
    private const float MIN_CAVE_ANGEL_SIN = 0.2f;
    private const float MAX_CAVE_ANGEL_SIN = 0.7f;
    #endregion
    Vector3 cameraVelocity = Vector3.zero;                                                                                              //摄像机的速度
    float rotationDamping = 3f;
    /// <summary>
    /// Time.time when the current kick's result was decided, or −1 while undecided. The flying
    /// methods decide only while it is negative and time their follow-up from it.
    /// </summary>
    float begainTime = -1;                                                                                                              //开始时间
    /// <summary>
    /// Used with its reciprocal in CalTheNextPosition in place of Physics.gravity, so the keeper's
    /// prediction assumes g = 10.
    /// </summary>
    private float DEFAULT_GRAVITY = 10.0f;                                                                                              //默认的重力值
    private float DEFAULT_GRAVITY_REC = 0.1f;                                                                                           //默认重力值的倒数
    /// <summary>
    /// Start x for the ball, chosen by cacheIndex. InitPoistion draws the index from 0 to 4.
    /// </summary>
    private float[] positionX = { 8.27f, 4.27f, 1.0f, -1.0f, -4.27f, 8.27f };                                                           //球门的随机位置
	private string[] StrAnimation = {"FirstPlayFlick", "CavePlayFlick"};                                                                //动画
    private string[] StrHelpTips = { "Flick to kick out!", "Curve ball by flick curvely" };                                             //手松提示信息

    //keeper animation config
    private float THE_MAX_HEIGHT = -0.2f;
    /// <summary>
    /// Together with THE_MAX_HEIGHT above, bounds the y target of a side dive. THE_MAX_WIDTH,
    /// sometimes plus 0.2, bounds its x before GenerationAnimationKeep builds the clip.
    /// </summary>
    private float THE_MIN_HEIGHT = -0.5082374f;
    private float THE_MAX_WIDTH = 2.3f;
    #region * 数据记录
    #endregion

    //for debug test
    private float fmultiple = 1.0f;
    #region 调试计算轨迹等相关的数值

    #endregion
    /// <summary>
    /// Caches the start transforms of ball, camera and keeper, derives the velocity spans, fetches
    /// the shared DataManger and finds the UI objects. InitPoistion and later states reset the ball
    /// and keeper to these cached points.
    /// </summary>
    void Awake()
    {
        startPosition = transform.position;
        theTransform = transform;
        theCameraTransform = Camera.mainCamera.transform;
        cameraStartPosition = theCameraTransform.position;
        theCameraStartRotation = theCameraTransform.rotation;
        keeperAnimationPosition = jusedonghua1.transform.position;
        theKeepPosition = jusedonghua1.transform.position;

        DEFERENCE_VELOCITY_Z = MAX_VELOCITY_Z - MIN_VELOCITY_Z;
        DEFERENCE_VELOCITY_Y = MAX_VELOCITY_Y - MIN_VELOCITY_Y;

        TheDataManger = DataManger.GetDataManger();
        InitGameObject();

        // Turns off multi-touch handling, so the touch scans below deal with a single finger.
        Input.multiTouchEnabled = false;
    }
    /// <summary>
    /// Clears per-kick state: the sample lists, the finger choice, the in-flight forces, the result
    /// time, and the flags that let FlyingChange steer and the keeper react again. Called before
    /// every new round, game, help session and intro.
    /// </summary>
    private void InitOther()
    {
        begainTime = -1;
        theTouchPointList.Clear();
        theTouchTimeList.Clear();
        isSelectFingerId = false;
        isAcceptTouchEvent = true;
        isNotStartPlayKeeperAnimation = true;
        addTheForceX = 0;
        addTheForceY = 0;
        isFirstSampleTouchPoint = true;
    }
    /// <summary>
    /// Looks up the tip, finger and help UI objects by name once, for Update, AirAdjust and
    /// OnHelpFlying to toggle later. GameObject.Find only returns active objects, so these must be
    /// active at this point. Then forces a garbage collection.
    /// </summary>
    private void InitGameObject()
    {
        gui_Game_Start_Tips = GameObject.Find("GUI_Game_Start_Tips");
        gui_Finger = GameObject.Find("GUI_Finger");
        gui_Help_Info = GameObject.Find("GUI_Help_Info");
        gui_Help_Info_Ex = GameObject.Find("GUI_Help_Info_EX");
        System.GC.Collect();
    }
    /// <summary>
    /// Derives goal geometry from the door mesh's bounds, times fixed scale factors, and the door's
    /// position: the half width, the inset post bounds, the bar height and the goal-line z. Runs
    /// once from Start, so the field initializers hold until then.
    /// </summary>
    private void CalDoorHightAndWidth()
    {
        Mesh theDoorMesh = qiumen.GetComponent<MeshFilter>().mesh;
        #region 计算球门的宽度，通过计算球门的宽度能够计算球的运行轨迹，从而达到准确的判断
        float theDoorX = theDoorMesh.bounds.size.x * 0.012f;
        float theDoorY = theDoorMesh.bounds.size.y * 0.013f;
        float theDoorZ = theDoorMesh.bounds.size.z * 0.012f;


        BALL_EXTENS_X = GetComponent<MeshFilter>().mesh.bounds.size.x * 0.5f * 0.95f;
        FOOTBALL_DOOR_HALF_WIDTH = theDoorX * 0.5f - UP_WARD_X;
        #region 计算球门的变化的宽度
        FOOTBALL_DOOR_HALF_WIDTH_RIGHT = qiumen.transform.position.x - theDoorX * 0.5f + BALL_EXTENS_X;
        FOOTBALL_DOOR_HALF_WIDTH_LEFT = qiumen.transform.position.x + theDoorX * 0.5f - BALL_EXTENS_X;
        #endregion
        FOOTBALL_DOOR_HEIGHT = qiumen.transform.position.y + theDoorY * 0.5f - BALL_EXTENS_X;
        FOOTBALL_FIELD_RINGSIDE_Z = qiumen.transform.position.z - theDoorZ;
        #endregion
    }
    /// <summary>
    /// Puts the ball at one of the positionX spots and records it with SetStartScore. Makes the
    /// rigidbody kinematic so physics leaves the ball still, aims the camera, clears the rotation
    /// and returns the keeper to its start.
    /// </summary>
    void InitPoistion()
    {
        Vector3 theStartPosition = startPosition;
        // A fresh spot is drawn unless it is two-player mode on an odd flick count. In that case
        // cacheIndex keeps its previous value, so that flick repeats the last spot.
        if (GameMode.GetGameMode() != GameMode.Mode.MODE_TWOPLAYER || (TheDataManger.getCurrentFlick() % 2) != 1)
        {
            // Integer Random.Range excludes its upper bound, so the index runs from 0 to 4.
            cacheIndex = UnityEngine.Random.Range(0, 5);
        }
        theStartPosition.x = positionX[cacheIndex];
        TheDataManger.SetStartScore(cacheIndex);
        theTransform.position = theStartPosition;
        #region Move the ball back to the start position
        // Stays kinematic until a flick sets isKinematic to false along with the launch velocity.
        rigidbody.isKinematic = true;
        SetCamera();
        theTransform.eulerAngles = new Vector3(0, 0, 0);
        theStartPosition.y -= collider.bounds.size.y * 0.5f;
        keeperAnimation.transform.position = keeperAnimationPosition;
        #endregion
    }

    /// <summary>
    /// Places the camera on the line from CAMERA_LOOK_CENTER through the ball, 1.62162 units
    /// farther out horizontally and 1.15 above. It is pitched down 15° and yawed to face back along
    /// that line.
    /// </summary>
    void SetCamera()
    {
        Vector3 theBallPosition = transform.position;
        float distanceZ = theBallPosition.z - CAMERA_LOOK_CENTER.z;
        float distanceX = theBallPosition.x - CAMERA_LOOK_CENTER.x;

        float length = Mathf.Sqrt(distanceX * distanceX + distanceZ * distanceZ);
        float cosAngel = distanceX / length;
        float sinAngel = distanceZ / length;

        // Example: a ball at x 4.27, z −27.18 gives dx 4.51 and dz 16.23, so the angle is about
        // 15.5° and the yaw 195.5°. A ball in line with the centre gives yaw 180, with the camera
        // 1.62 behind it in z.
        cameraAngel = Mathf.Atan(distanceX / distanceZ) * Mathf.Rad2Deg;

        Camera.mainCamera.transform.rotation = Quaternion.Euler(15f, cameraAngel + 180.0f, 0f);
        theCameraToBall.x = 0.009f + 1.62162f * cosAngel;
        theCameraToBall.y = 1.15f;
        theCameraToBall.z = 1.62162f * sinAngel;
        Camera.mainCamera.transform.position = new Vector3(theBallPosition.x + theCameraToBall.x, theBallPosition.y + theCameraToBall.y, theBallPosition.z + theCameraToBall.z);
        theBallAndDoorDistance = ball.transform.position.z - ballDoor.transform.position.z;
    }
    /// <summary>
    /// Chooses the state after a new round. Time, prop and tournament modes go to ANIMATIONING,
    /// two-player mode goes to its select state, and any other mode goes to GAME_PAUSE.
    /// </summary>
    private void GoNextStauts()
    {
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            GameState.setState(GameState.State.GAME_STATUS_ANIMATIONING);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            GameState.setState(GameState.State.GAME_STATUS_ANIMATIONING);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER)
        {
            GameState.setState(GameState.State.GAME_STATUS_TWO_PLAYER_SELECT);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            GameState.setState(GameState.State.GAME_STATUS_ANIMATIONING);
        }
        else
        {
            GameState.setState(GameState.State.GAME_STATUS_GAME_PAUSE);
        }
    }

    /// <summary>
    /// Plays the keeper's idle, computes goal geometry, and loads the ball texture from Resources
    /// by the saved choice, using the choice index plus one in the name.
    /// </summary>
    void Start()
    {
        #region 设置足球皮

        string bollTexture = "Ball/zuqiu" + (GameData.readSelectTexture() + 1).ToString();
        keeperAnimation.Play("prepare");
        CalDoorHightAndWidth();
        gameObject.renderer.material.mainTexture = Resources.Load(bollTexture) as Texture2D;
        #endregion
    }

    /// <summary>
    /// Per-frame state dispatch. New round and new game each run once and change the state.
    /// PREPARE, FLICK_BALL, BALL_FLYING and GAME_HELP call their handler every frame until that
    /// handler changes the state.
    /// </summary>
    void Update()
    {
        switch (GameState.getState())
        {
            case GameState.State.GAME_STATUS_NEW_ROUND:
                {
                    InitOther();
                    InitPoistion();
                    GoNextStauts();
                    keeperAnimation.Stop();
                    keeperAnimation.Play("prepare");
                }
                break;
            case GameState.State.GAME_STATUS_NEW_GAME:
                {
                    InitOther();
                    InitPoistion();
                    keeperAnimation.Stop();
                    keeperAnimation.Play("prepare");
                    if (GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER)
                    {
                        GameState.setState(GameState.State.GAME_STATUS_TWO_PLAYER_START_ANIMATION);
                    }
                    else if (TheDataManger.getShowLevelStatus())
                    {
                        GameState.setState(GameState.State.GAME_STATUS_ANIMATIONING);
                        TheDataManger.setShowLevelStatus();
                    }
                    else
                    {
                        GameState.setState(GameState.State.GAME_STATUS_PREPARE);
                    }
                }
                break;
            case GameState.State.GAME_STATUS_PREPARE:
                { isHitGround = false; PlayIdleAnimation(); onPrepare(); }
                break;
            case GameState.State.GAME_STATUS_FLICK_BALL:
                OnFlick();
                break;
            case GameState.State.GAME_STATUS_BALL_FLYING:
                {
                    OnFlying();
                    // Once GetGoalResult is true, any touch ends the rest of OnFlying's
                    // three-second wait.
                    if (TheDataManger.GetGoalResult() && Input.touchCount > 0)
                    {
                        GameState.setState(GameState.State.GAME_STATUS_GAME_OVER);
                    }
                }
                break;
            case GameState.State.GAME_STAUS_START_ANIMATION:
                {
                    // waitTime grows by 0.05 per frame, not by elapsed time. A tap is therefore
                    // ignored for roughly the first 20 frames of the intro; after that it starts a
                    // new round and hides the tip.
                    waitTime += 0.05f;
                    if ((Input.GetMouseButtonDown(0) || Input.touchCount > 0))
                    {
                        if (waitTime > 1.0f)
                        {
                            waitTime = 0;
                            gui_Game_Start_Tips.active = false;
                            GameState.setState(GameState.State.GAME_STATUS_NEW_ROUND);
                        }
                    }
                }
                break;
            case GameState.State.GAME_STATUS_GAME_HELP:
                OnHelp();
                break;
        }
    }
    /// <summary>
    /// Resets fields when a help step begins. Adjust-camera and flick-prepare stop the camera
    /// animation and re-place everything. Flick-kick captures the camera yaw for the launch turn,
    /// air-adjust shows a 0.5 s trail, and help-over counts the kick and clears the per-kick flags.
    /// </summary>
    public void setHelpState(HelpState.State state)
    {
        switch (state)
        {
            case HelpState.State.HELP_SURE_DLG:
                {
                }
                break;
            case HelpState.State.HELP_ADJUST_CAMERA:
                {
                    Camera.mainCamera.animation.Stop();
                    keeperAnimation.Stop();
                    InitPoistion();
                    keeperAnimation.Play("prepare");
                }
                break;
            case HelpState.State.HELP_FLICK_PREPARE:
                {
                    Camera.mainCamera.animation.Stop();
                    keeperAnimation.Stop();
                    InitOther();
                    InitPoistion();
                    keeperAnimation.Play("prepare");
                }
                break;
            case HelpState.State.HELP_FLICK_KICK:
                {
                    angelDeletY = Camera.mainCamera.transform.eulerAngles.y;
                    fmultiple = 1.0f;
                }
                break;
            case HelpState.State.HELP_AIR_ADJUST:
                {
                    GetComponent<TrailRenderer>().time = 0.5f;
                }
                break;
            case HelpState.State.HELP_OVER:
                {
                    // helpIndex gates HelpFlickBall: after the first finished help kick, only
                    // curved swipes are accepted.
                    helpIndex++;
                    pauseTime = 0;
                    begainTime = -1;
                    isHitGround = false;
                    cave_cos = 0.0f;
                    isNotStartPlayKeeperAnimation = true;
                    GetComponent<TrailRenderer>().time = 0;
                }
                break;
        }
    }
    /// <summary>
    /// Starts a help session from step zero with the air pause armed again. Called from
    /// setGameState when help begins.
    /// </summary>
    private void InitHelpValue()
    {
        pauseTime = 0;
        isArrivePausePoint = false;
        helpIndex = 0;
        isNotStartPlayKeeperAnimation = true;
        begainTime = -1;
        TheDataManger.StopResultAnim();
    }
    /// <summary>
    /// Help-mode counterpart of Update's dispatch, keyed on HelpState. Other help states do nothing
    /// here.
    /// </summary>
    private void OnHelp()
    {
        switch (HelpState.getState())
        {
            case HelpState.State.HELP_START:
                HelpStart();
                break;
            case HelpState.State.HELP_FLICK_PREPARE:
                helpPrepare();
                break;
            case HelpState.State.HELP_FLICK_KICK:
                OnHelpFlick();
                break;
            case HelpState.State.HELP_AIR_ADJUST:
                AirAdjust();
                break;
            case HelpState.State.HELP_FLYING:
                OnHelpFlying();
                break;
        }
    }
    /// <summary>
    /// Waits until the ball passes z −32. The first time in a help session, it nearly freezes time
    /// and shows the finger hint. Either way it then moves on to HELP_FLYING.
    /// </summary>
    private void AirAdjust()
    {
        if (ball.transform.position.z < -32.0f && !isArrivePausePoint)
        {
            isArrivePausePoint = true;
            Time.timeScale = 0.000001f;
            gui_Finger.SetActiveRecursively(true);
            gui_Finger.animation.wrapMode = WrapMode.Loop;
            // Animation speed is divided by timeScale, so the hint loops at normal pace while the
            // game is almost stopped. FlyingChange times swipes with realtimeSinceStartup for the
            // same reason, and physics barely steps until OnHelpFlying restores timeScale.
            gui_Finger.animation["AirPlayFlick"].speed = 1.0f / Time.timeScale;
            gui_Finger.animation.Play("AirPlayFlick");
            gui_Help_Info.active = true;
            gui_Help_Info.guiText.text = "Control the ball by flicking";
            HelpState.setState(HelpState.State.HELP_FLYING);
        }
        else if (ball.transform.position.z < -32.0f)
        {
            HelpState.setState(HelpState.State.HELP_FLYING);
        }
    }
    /// <summary>
    /// Estimates the seconds until the ball reaches a point 0.8 in front of the goal line at its
    /// current forward speed. The time is cut to 60% when the ball is at or below ground and not
    /// rising at 1 or more. Example: z −30, line −44.6 and velocity.z −28 give 13.8 / 28 ≈ 0.49 s.
    /// </summary>
    private float CalArriveTime(Vector3 p)
    {
        float arriveTime = Mathf.Abs((p.z - FOOTBALL_FIELD_RINGSIDE_Z - 0.8f) / (rigidbody.velocity.z));
        if (rigidbody.velocity.y < 1.0f && p.y < THE_GROUND_Y)
        {
            arriveTime *= 0.6f;
        }
        return arriveTime;
    }
    /// <summary>
    /// Help version of OnFlying: it unfreezes time on any touch outside the pause button, steers
    /// the ball, and decides goal or miss. It differs in four ways: the keeper starts when arrival
    /// is under 0.3 s away, a miss needs three ball radii past the line, the side limit is 20, and
    /// it ends with HELP_OVER after one second.
    /// </summary>
    private void OnHelpFlying()
    {
        float t1;
        Vector3 estimatePoint = Vector3.zero;
        if (Input.touchCount > 0)
        {
            TouchArea.updateTouch(Input.GetTouch(0));
            if (!TouchArea.isButtonPause())
            {
                gui_Finger.animation.Stop("AirPlayFlick");
                gui_Finger.SetActiveRecursively(false);
                gui_Help_Info.active = false;
                Time.timeScale = 1.0f;
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            TouchArea.updateTouch(new Touch());
            if (!TouchArea.isButtonPause())
            {
                gui_Finger.animation.Stop("AirPlayFlick");
                gui_Finger.SetActiveRecursively(false);
                gui_Help_Info.active = false;
                Time.timeScale = 1.0f;
            }
        }
        FlyingChange();
        Vector3 p = theTransform.position;

        //判断球是否已经碰到地面
        if (p.y <= THE_GROUND_Y)
        {
            isHitGround = true;

        }
        //如果没有碰触到球门后柱或球员
        if (p.z <= FOOTBALL_FIELD_RINGSIDE_Z && begainTime < 0)
        {
            if (p.x < FOOTBALL_DOOR_HALF_WIDTH_LEFT && p.x > FOOTBALL_DOOR_HALF_WIDTH_RIGHT && p.y < FOOTBALL_DOOR_HEIGHT)
            {
                begainTime = Time.time;
                addTheForceX = 0;
                addTheForceY = 0;
                TheDataManger.PlayResultAnim(DataManger.KicksResult.GOAL);
            }
            else if (p.z < (FOOTBALL_FIELD_RINGSIDE_Z - BALL_EXTENS_X * 3.0f))
            {

                begainTime = Time.time;
                addTheForceX = 0;
                addTheForceY = 0;
                TheDataManger.PlayResultAnim(DataManger.KicksResult.MISS);

            }
        }
        else if (p.z > FOOTBALL_FIELD_RINGSIDE_Z)
        {
            t1 = CalArriveTime(p);
            if (t1 < SWOOP_Y && isNotStartPlayKeeperAnimation)
            {
                isNotStartPlayKeeperAnimation = false;
                CalTheNextPosition(ref estimatePoint, t1);
                PlayAnimation(estimatePoint);
            }
            if (begainTime < 0)
            {
                // Miss before the line in either of two cases. The first is speed under 1.5
                // (sqrMagnitude below 2.25) while more than 2 short of the line or outside the
                // posts. The second is a ball no longer moving goalward faster than 0.2, as after
                // a rebound.
                if ((rigidbody.velocity.sqrMagnitude < 2.25f
                    && (p.z > FOOTBALL_FIELD_RINGSIDE_Z + 2.0f || p.x > FOOTBALL_DOOR_HALF_WIDTH_LEFT || p.x < FOOTBALL_DOOR_HALF_WIDTH_RIGHT))
                    || rigidbody.velocity.z > -0.2f)
                {
                    begainTime = Time.time;
                    addTheForceX = 0;
                    addTheForceY = 0;
                    TheDataManger.PlayResultAnim(DataManger.KicksResult.MISS);
                }
                else if (Mathf.Abs(p.x) > FOOTBALL_FILD_HALF_WIDTH)
                {
                    begainTime = Time.time;
                    addTheForceX = 0;
                    addTheForceY = 0;
                    TheDataManger.PlayResultAnim(DataManger.KicksResult.MISS);
                }
            }
        }
        if (begainTime >= 0 && Time.time - begainTime > 1.0f)
        {
            addTheForceX = 0;
            addTheForceY = 0;
            HelpState.setState(HelpState.State.HELP_OVER);
        }
    }
    private void HelpStart()
    {
        StartAnimation();
        HelpState.setState(HelpState.State.HELP_PLAY_ANIMATION);
    }
    /// <summary>
    /// Waits for a touch that begins on the flick area according to TouchArea, records its start
    /// and finger, and moves help to the kick step.
    /// </summary>
    private void helpPrepare()
    {
        Touch[] a_Touch = Input.touches;
        for (int i = 0; i < a_Touch.Length; i++)
        {
            TouchArea.updateTouch(a_Touch[i]);
            if (a_Touch[i].phase == TouchPhase.Began && TouchArea.isFlick())//Mobile
            {
                fingerFlickStartPosition = a_Touch[i].position;
                flickFingerId = a_Touch[i].fingerId;
                flickStartTime = Time.time;
                HelpState.setState(HelpState.State.HELP_FLICK_KICK);
                break;
            }
        }
    }
    /// <summary>
    /// Runs after every Update, so the camera follows the ball position that the frame's logic
    /// left. It acts only while the ball is in flight, in play or in the help air steps.
    /// </summary>
    void LateUpdate()
    {
        switch (GameState.getState())
        {
            case GameState.State.GAME_STATUS_BALL_FLYING:
                AdjustCamera();
                AdjustCameraPosition();
                break;
            case GameState.State.GAME_STATUS_GAME_HELP:
                if (HelpState.getState() == HelpState.State.HELP_FLYING || HelpState.getState() == HelpState.State.HELP_AIR_ADJUST)
                {
                    AdjustCamera();
                    AdjustCameraPosition();
                }
                break;
        }
    }
    /// <summary>
    /// Help version of OnFlick, with the same sampling and release test. A short release returns to
    /// HELP_FLICK_PREPARE, and a good one calls HelpFlickBall.
    /// </summary>
    private void OnHelpFlick()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetMouseButtonDown(0))
            {
                rigidbody.isKinematic = false;
                rigidbody.velocity = test;
                HelpState.setState(HelpState.State.HELP_AIR_ADJUST);
            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Touch[] allTouch = Input.touches;
            foreach (Touch t in allTouch)
            {
                if (t.fingerId != flickFingerId)
                {
                    continue;
                }
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                {
                    fingerFlickEndPosition = t.position;
                    flickEndTime = Time.time;
                    if (fingerFlickEndPosition.y - fingerFlickStartPosition.y > MIN_FLICK_DISTANCE * MyGlobalDefine.screenScale.y)
                    {
                        HelpFlickBall();
                    }
                    else
                    {
                        HelpState.setState(HelpState.State.HELP_FLICK_PREPARE);
                    }
                }
                else if (t.phase == TouchPhase.Moved)
                {
                    theTouchPointList.Add(t.position);
                    theTouchTimeList.Add(Time.time);
                }
            }
        }
    }
    /// <summary>
    /// Replays the keeper idle once 1 or 2 seconds have passed since the last replay. The wait
    /// comes from integer Random.Range and is redrawn every frame.
    /// </summary>
    private void PlayIdleAnimation()
    {
        if (Time.time - idleTime > UnityEngine.Random.Range(1, 3))
        {
            keeperAnimation.Play("prepare");
            idleTime = Time.time;
        }
    }
    /// <summary>
    /// Zeroing idleTime makes the next PlayIdleAnimation call replay at once, provided game time
    /// has passed two seconds.
    /// </summary>
    private void StopIdleAnimation()
    {
        keeperAnimation.Stop();
        idleTime = 0;
    }
    /// <summary>
    /// Help copy of FilckBall's launch maths, ending in HELP_AIR_ADJUST without the kick sound.
    /// There are two differences: after the first help kick a straight swipe is sent back, and the
    /// upward-speed boost applies above 5.9 instead of 6.
    /// </summary>
    private void HelpFlickBall()
    {
        if (fingerFlickEndPosition.y - fingerFlickStartPosition.y > THE_MIN_CAVE_DISTANCE * MyGlobalDefine.screenScale.y)
        {
            CalTheFarthestPointFromList();
        }

        float dx, dy, dt;
        float THE_MAX_DOOR_ANSQUARE;
        float angleA;
        if (Mathf.Abs(cave_cos) > 0.001f)
        {
            dx = theFarthestPoint.x - fingerFlickStartPosition.x;
            dy = theFarthestPoint.y - fingerFlickStartPosition.y;
            dt = (theFarthestPointTime - flickStartTime) * 1000.0f;
            THE_MAX_DOOR_ANSQUARE = FOOTBALL_DOOR_HALF_WIDTH * 1.5f;
            angleA = 0.2f;
        }
        else if (helpIndex < 1)
        {
            dx = fingerFlickEndPosition.x - fingerFlickStartPosition.x;
            dy = fingerFlickEndPosition.y - fingerFlickStartPosition.y;
            dt = (flickEndTime - flickStartTime) * 1000.0f;
            THE_MAX_DOOR_ANSQUARE = FOOTBALL_DOOR_HALF_WIDTH * 1.2f;
            angleA = LEFT_UP_Y;
        }
        else
        {
            HelpState.setState(HelpState.State.HELP_FLICK_PREPARE);
            return;
        }
        if (Mathf.Abs(dx) > 0.001f)
        {
            if (Mathf.Abs(dy / dx) < 1.0f || dy < 0)
            {
                HelpState.setState(HelpState.State.HELP_FLICK_PREPARE);
                return;
            }
        }

        float theVelocityX = ((dx) / dt) * 0.75f;
        float theVelocityY = ((dy) / dt);
        theVelocityX *= MyGlobalDefine.screenScaleRec.x;
        theVelocityY *= MyGlobalDefine.screenScaleRec.y;
        if (theVelocityY > MAX_FLICK_SPEED_Y)
        {
            theVelocityY = MAX_FLICK_SPEED_Y;
        }
        else if (theVelocityY < MIN_FLICK_SPEED_Y)
        {
            theVelocityY = MIN_FLICK_SPEED_Y;
        }
        float deltaY = Mathf.Sin((theVelocityY / MAX_FLICK_SPEED_Y) * Mathf.PI);
        float flickDistance = Vector2.Distance(fingerFlickEndPosition, fingerFlickStartPosition);
        float zVelocity = deltaY * 7f + (theVelocityY / MAX_FLICK_SPEED_Y) * 18f + 12f;
        float normalTime = theBallAndDoorDistance / zVelocity;
        float finger_y = FOOTBALL_DOOR_HEIGHT * 1.1f;
        float apexHeight = zVelocity / 28.0f * finger_y * 0.8f + flickDistance / (MAX_FLICK_DISTANCE * MyGlobalDefine.screenScale.y) * finger_y * angleA + UP_WARD_Y;
        float showVelocityY = Mathf.Sqrt(-2 * Physics.gravity.y * apexHeight);

        if (showVelocityY < 4.5f)
        {
            showVelocityY *= 0.8f;
        }
        else if (showVelocityY < 5)
        {
            showVelocityY *= 0.8f;
        }
        else if (showVelocityY > 5.9f)
        {
            showVelocityY *= 1.15f;
        }
        if (showVelocityY > 7.0f)
        {
            showVelocityY = 7.0f;
        }
        float showVelocityX = (theVelocityX / theVelocityY) * zVelocity;
        if (normalTime * showVelocityX > THE_MAX_DOOR_ANSQUARE)
        {
            showVelocityX = THE_MAX_DOOR_ANSQUARE / normalTime;
        }
        else if (normalTime * showVelocityX < -THE_MAX_DOOR_ANSQUARE)
        {
            showVelocityX = -THE_MAX_DOOR_ANSQUARE / normalTime;
        }

        float tempAngel = angelDeletY - 180.0f;
        if (Mathf.Abs(tempAngel) > 0.01)
        {
            float x = Mathf.Atan(showVelocityX / zVelocity);
            float length = Mathf.Sqrt(showVelocityX * showVelocityX + zVelocity * zVelocity);
            float y = x + (tempAngel) * Mathf.Deg2Rad;
            zVelocity = length * Mathf.Cos(y);
            showVelocityX = length * Mathf.Sin(y);
        }

        slideV = new Vector2(showVelocityX, showVelocityY);
        addTheForceX = cave_cos * slideV.magnitude * LEFT_UP_Y;
        rigidbody.isKinematic = false;
        rigidbody.velocity = new Vector3(-showVelocityX, showVelocityY, -1 * zVelocity);

        HelpState.setState(HelpState.State.HELP_AIR_ADJUST);
        flickFingerId = -1;
    }
    /// <summary>
    /// Applies in-flight forces during play and the help air steps until the ball touches ground.
    /// The product is stored back, so the decay compounds: at forward speed 8.33 the factor is
    /// 0.75, and after four steps about 32% of the force remains.
    /// </summary>
    void FixedUpdate()
    {
        switch (GameState.getState())
        {
            case GameState.State.GAME_STATUS_BALL_FLYING:
                if (!isHitGround)
                {
                    thresold = Mathf.Clamp01(Mathf.Abs(rigidbody.velocity.z) * MAX_SPEED_REC);
                    addTheForceX = addTheForceX * thresold;
                    addTheForceY = addTheForceY * thresold;
                    rigidbody.AddForce(addTheForceX, addTheForceY, 0);
                }
                break;
            case GameState.State.GAME_STATUS_GAME_HELP:
                if (HelpState.getState() == HelpState.State.HELP_FLYING || HelpState.getState() == HelpState.State.HELP_AIR_ADJUST)
                {
                    if (!isHitGround)
                    {
                        thresold = Mathf.Clamp01(Mathf.Abs(rigidbody.velocity.z) * MAX_SPEED_REC);
                        addTheForceX = addTheForceX * thresold;
                        addTheForceY = addTheForceY * thresold;
                        rigidbody.AddForce(addTheForceX, addTheForceY, 0);
                    }
                }
                break;
            default:
                {
                }
                break;
        }
    }
    /// <summary>
    /// Moves the smoke emitter to the hit point and emits for half a second. Wait runs on scaled
    /// time, so a slowed timeScale lengthens it.
    /// </summary>
    private void PlayDetailSmoke(Vector3 position)
    {
        DetailSmoke.transform.position = position;
        DetailSmoke.particleEmitter.emit = true;
        StartCoroutine(Wait(0.5f));
    }
    IEnumerator Wait(float time)
    {
        yield return new WaitForSeconds(time);
        DetailSmoke.particleEmitter.emit = false;
    }
    /// <summary>
    /// Hitting an object named GoalPost plays its sound, puts smoke just in front of the post and
    /// marks the hit in DataManger. Any other collider with a rigidbody is treated as hitting
    /// people. That always plays a sound and sets a DataManger flag, and shows an impact effect
    /// near the keeper once the ball is past z −39.5.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        Vector3 theHitPoint;
        if (collision.gameObject.name == "GoalPost")
        {
            theHitPoint = transform.position;
            theHitPoint.z = collision.gameObject.transform.position.z + 0.2f;
            AudioController.playSound(AUDIO_NAME.GoalPost);
            PlayDetailSmoke(theHitPoint);
            TheDataManger.setColideGoalPost();
            TheDataManger.setTimeNotColideGoalPost();
        }
        else if (collision.gameObject.rigidbody != null && collision.gameObject.name != "GoalPost")
        {
            if (theTransform.position.z < -39.5f)
            {
                theHitPoint = theTransform.position;
                theHitPoint.z = jusedonghua1.transform.position.z + 0.8f;
                gui_Show_Colide_People.transform.position = theHitPoint;
                gui_Show_Colide_People.animation.Play();
            }
            AudioController.playSound(AUDIO_NAME.People);
            TheDataManger.setColidePeople();
        }
    }
    #region * 准备原始状态
    /// <summary>
    /// Waits for a flick to start. On a Windows player or editor, TouchArea is fed an empty Touch
    /// and decides. On Android, the first touch that begins or moves on the flick area records its
    /// start, finger and time. Other platforms never leave this state here.
    /// </summary>
    private void onPrepare()
    {

        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            TouchArea.updateTouch(new Touch());
            if (TouchArea.isFlick())
            {
                GameState.setState(GameState.State.GAME_STATUS_FLICK_BALL);
            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Touch[] a_Touch = Input.touches;
            for (int i = 0; i < a_Touch.Length; i++)
            {
                TouchArea.updateTouch(a_Touch[i]);
                if ((a_Touch[i].phase == TouchPhase.Began || a_Touch[i].phase == TouchPhase.Moved) && TouchArea.isFlick())
                {
                    fingerFlickStartPosition = a_Touch[i].position;
                    flickFingerId = a_Touch[i].fingerId;
                    flickStartTime = Time.time;
                    // A swipe sent back to aiming leaves its samples; the new one starts afresh.
                    theTouchPointList.Clear();
                    theTouchTimeList.Clear();
                    GameState.setState(GameState.State.GAME_STATUS_FLICK_BALL);
                    break;
                }
            }
        }
    }
    #endregion
    #region 播放每一个动作,只会播放一次

    private void PlayAnimationObject()
    {
    }

    #endregion
    #region 滑动球
    /// <summary>
    /// Follows only the finger chosen in onPrepare, storing each Moved sample with its time. On
    /// release, the swipe must end more than MIN_FLICK_DISTANCE scaled pixels higher to launch;
    /// otherwise the state returns to PREPARE. On Windows, a mouse press launches with the test
    /// velocity.
    /// </summary>
    private void OnFlick()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetMouseButtonDown(0))
            {
                rigidbody.isKinematic = false;
                rigidbody.velocity = test;
                AudioController.playSound(AUDIO_NAME.FlickBall);
                GameState.setState(GameState.State.GAME_STATUS_BALL_FLYING);
            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Touch[] allTouch = Input.touches;
            foreach (Touch t in allTouch)
            {
                if (t.fingerId != flickFingerId)
                {
                    continue;
                }
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                {
                    fingerFlickEndPosition = t.position;
                    flickEndTime = Time.time;
                    if (fingerFlickEndPosition.y - fingerFlickStartPosition.y > MIN_FLICK_DISTANCE * MyGlobalDefine.screenScale.y)
                    {
                        FilckBall();
                    }
                    else
                    {
                        GameState.returnState(GameState.State.GAME_STATUS_PREPARE);
                    }
                }
                else if (t.phase == TouchPhase.Moved)
                {
                    theTouchPointList.Add(t.position);
                    theTouchTimeList.Add(Time.time);
                }
            }
        }
    }
    /// <summary>
    /// Scale for the in-flight vertical swipe speed. Screen ratios under 1.5 give 1, and larger
    /// ones are raised by 20%, so 1.4 gives 1.0 and 2.0 gives 2.4.
    /// </summary>
    private float MulityFactor(float f)
    {
        if (f < 1.5f)
        {
            return 1.0f;
        }
        return f * 1.2f;
    }
    /// <summary>
    /// Never shrinks the horizontal in-flight swipe: ratios under 1 give 1, and others pass through
    /// unchanged.
    /// </summary>
    private float MulityFactorX(float f)
    {
        if (f < 1)
        {
            return 1.0f;
        }
        return f;
    }
    /// <summary>
    /// Lets one swipe during flight steer the ball on Android until a result is decided. The first
    /// touch that begins or moves is adopted. When it lifts, its average speed sets the forces that
    /// FixedUpdate applies.
    /// </summary>
    private void FlyingChange()
    {
        if (Application.platform == RuntimePlatform.Android && isAcceptTouchEvent == true)
        {
            Touch[] allTouch = Input.touches;
            if (!isSelectFingerId)
            {
                for (int i = 0; i < allTouch.Length; i++)
                {
                    if (allTouch[i].phase == TouchPhase.Began || allTouch[i].phase == TouchPhase.Moved)
                    {
                        fingerFlickStartPosition = allTouch[i].position;
                        flickFingerId = allTouch[i].fingerId;
                        // Uses real time, not Time.time, so the swipe speed stays correct while
                        // help has nearly frozen timeScale.
                        flickStartTime = Time.realtimeSinceStartup;
                        isSelectFingerId = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < allTouch.Length; i++)
                {
                    Touch t = allTouch[i];
                    if (t.fingerId != flickFingerId)
                    {
                        continue;
                    }
                    if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                    {
                        fingerFlickEndPosition = t.position;
                        flickEndTime = Time.realtimeSinceStartup;

                        float dx = fingerFlickEndPosition.x - fingerFlickStartPosition.x;
                        float dy = fingerFlickEndPosition.y - fingerFlickStartPosition.y;
                        float dt = flickEndTime - flickStartTime;
                        // Speed is in scaled pixels per second, and upward swipes lift more than
                        // downward ones push. At ratio 1, 300 pixels up in 0.25 s gives 1200 and a
                        // force of 2.4; the same swipe down gives −1.08.
                        float velocityY = dy / dt;
                        velocityY *= MulityFactor(MyGlobalDefine.screenScaleRec.y);
                        if (velocityY > 0)
                        {
                            addTheForceY = velocityY * 0.002f;
                        }
                        else
                        {
                            addTheForceY = velocityY * 0.0009f;
                        }

                        // x is negated because the camera faces −z, where screen right is world
                        // −x. A swipe of 300 pixels right in 0.25 s gives a force of −3.0.
                        float velocityX = -dx / dt;
                        velocityX *= MulityFactorX(MyGlobalDefine.screenScaleRec.x);
                        addTheForceX = velocityX * 0.0025f;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Perpendicular distance from pt3 to the line through pt1 and pt2, computed from slope k and
    /// intercept b. A nearly vertical line uses the x gap instead. Example: pt1 (0,0), pt2 (10,10),
    /// pt3 (10,0) gives 10/√2 ≈ 7.07.
    /// </summary>
    public static float GetPointDistance(Vector2 pt1, Vector2 pt2, Vector2 pt3)
    {

        float distance = 0.0f;

        if (Mathf.Abs(pt2.x - pt1.x) < 0.0001f)
        {

            distance = Mathf.Abs(pt3.x - pt1.x);

        }

        else
        {

            float k = (pt2.y - pt1.y) / (pt2.x - pt1.x);
            float b = pt1.y - k * pt1.x;
            distance = Mathf.Abs(k * pt3.x - pt3.y + b) / Mathf.Sqrt(k * k + 1);

        }
        return distance;

    }
    #endregion
    /// <summary>
    /// Public hook that prepares fields for a given state. It captures the camera yaw when a flick
    /// starts and clears the curve and camera-lift multiplier on PREPARE. It also sets the trail
    /// length, replays the keeper idle and resets everything for help. States not listed do
    /// nothing.
    /// </summary>
    public void setGameState(GameState.State state)
    {
        switch (state)
        {
            case GameState.State.GAME_STATUS_FLICK_BALL:
                {
                    angelDeletY = Camera.mainCamera.transform.eulerAngles.y;
                }
                break;
            case GameState.State.GAME_STATUS_PREPARE:
                {
                    cave_cos = 0.0f;
                    fmultiple = 1.0f;
                }
                break;
            case GameState.State.GAME_STATUS_GAME_OVER:
                {
                    GetComponent<TrailRenderer>().time = 0;
                }
                break;
            case GameState.State.GAME_STATUS_BALL_FLYING:
                {
                    GetComponent<TrailRenderer>().time = 0.6f;
                }
                break;
            case GameState.State.GAME_STATUS_NEW_ROUND:
                {
                    keeperAnimation.Play("prepare");
                    GetComponent<TrailRenderer>().time = 0;
                }
                break;
            case GameState.State.GAME_STATUS_NEW_GAME:
                {
                    keeperAnimation.Play("prepare");
                    GetComponent<TrailRenderer>().time = 0;
                }
                break;
            case GameState.State.GAME_STAUS_START_ANIMATION:
                {
                    StartAnimation();
                }
                break;
            case GameState.State.GAME_STAUS_GAME_RESULT:
                {
                    keeperAnimation.transform.position = keeperAnimationPosition;
                    keeperAnimation.Play("prepare");
                }
                break;
            case GameState.State.GAME_STATUS_GAME_HELP:
                {
                    cave_cos = 0.0f;
                    InitOther();
                    InitPoistion();
                    InitHelpValue();
                }
                break;
        }
    }
    /// <summary>
    /// Intro sequence: resets the kick and placement, starts the keeper walking, and plays the
    /// camera's animation at 60% speed.
    /// </summary>
    private void StartAnimation()
    {
        InitOther();
        InitPoistion();
        keeperAnimation.animation.Stop();
        keeperAnimation.animation.Play("walk");
        // KeepWalk on layer 2 plays over walk instead of stopping it, because Play stops only
        // clips on the same layer.
        keeperAnimation["KeepWalk"].layer = 2;
        keeperAnimation.animation.Play("KeepWalk");
        Camera.mainCamera.animation.Stop();
        Camera.mainCamera.animation["Camera"].speed = 0.6f;
        Camera.mainCamera.animation.Play();
    }
    #region 计算弯曲角度
    //计算弯曲角度
    private void CalTheFarthestPointFromList()
    {
        // Finds the swipe sample farthest from the straight start-to-end line and keeps its point
        // and time. CalAddTheCurveForce then turns it into cave_cos, and the samples are cleared.
        // Fewer than two samples, or a first-to-last gap under MIN_FLICK_DISTANCE scaled pixels,
        // means no curve.
        float distance = 0.0f;
        maxLen = 0.0f;

        if (theTouchPointList.Count < 2 || Vector2.Distance(theTouchPointList[0], theTouchPointList[theTouchPointList.Count - 1]) < MIN_FLICK_DISTANCE * MyGlobalDefine.screenScale.y)
        {
            addTheForceX = 0;
            cave_cos = 0.0f;
            return;
        }
        for (int i = 0; i < theTouchPointList.Count; i++)
        {
            distance = GetPointDistance(fingerFlickStartPosition, fingerFlickEndPosition, theTouchPointList[i]);
            if (distance > maxLen)
            {
                maxLen = distance;
                theFarthestPoint = theTouchPointList[i];
                theFarthestPointTime = theTouchTimeList[i];
            }
        }
        CalAddTheCurveForce();
        theTouchPointList.Clear();
        theTouchTimeList.Clear();
    }
    /// <summary>
    /// Computes cave_cos from the swipe's bend. maxLen is the farthest sample's distance from the
    /// chord, so maxLen divided by the start-to-farthest length is the sine of the angle between
    /// that leg and the chord. Example: sine 0.6 gives 0.8, and a sine of 0.9 is capped to 0.7,
    /// giving about 0.71.
    /// </summary>
    private void CalAddTheCurveForce()
    {
        Vector2 v1 = fingerFlickEndPosition - fingerFlickStartPosition;
        Vector2 v2 = theFarthestPoint - fingerFlickStartPosition;

        // z of the cross product of chord and leg. A positive value means the farthest point lies
        // counter-clockwise of the chord, and cave_cos is made negative for that side.
        float sign = v1.x * v2.y - v1.y * v2.x;

        float sinValue = maxLen / v2.magnitude;

        if (sinValue < MIN_CAVE_ANGEL_SIN)
        {
            cave_cos = 0.0f;
            return;
        }
        if (sinValue > MAX_CAVE_ANGEL_SIN)
        {
            sinValue = MAX_CAVE_ANGEL_SIN;
        }
        cave_cos = Mathf.Sqrt(1 - sinValue * sinValue);

        if (sign > 0)
        {
            cave_cos = -cave_cos;
        }
    }
    #endregion
    /// <summary>
    /// Launches with a random velocity and curve, seeded from the rounded-up time, without a swipe.
    /// x lies from −4 up to 4, y from 2 up to 5.5, and the curve force from −2 up to 3, all in
    /// steps of 0.01.
    /// </summary>
    private void TestFlickBall()
    {
        UnityEngine.Random.seed = Mathf.CeilToInt(Time.time);
        float x = UnityEngine.Random.Range(-400, 400) * 1.0f / 100.0f;
        float y = UnityEngine.Random.Range(200, 550) * 1.0f / 100.0f;
        float z = UnityEngine.Random.Range(-1600, -2600) * 1.0f / 100.0f;

        addTheForceX = UnityEngine.Random.Range(-200, 300) * 1.0f / 100.0f;

        rigidbody.isKinematic = false;
        rigidbody.velocity = new Vector3(x, y, z);
        GameState.setState(GameState.State.GAME_STATUS_BALL_FLYING);
    }
    //计算滑动手指的速度，而不是采用方向键的方式
    private void FilckBall()
    {
        // Turns the recorded swipe into a launch. A long enough swipe is first checked for curve.
        // A curved swipe aims from its start to its farthest point, a straight one from start to
        // release. Swipes flatter than 45° or pointing down go back to PREPARE. The rest get
        // forward speed, lift and sideways speed from the swipe speed, clamped to the door and
        // turned by the camera yaw.
        if (fingerFlickEndPosition.y - fingerFlickStartPosition.y > THE_MIN_CAVE_DISTANCE * MyGlobalDefine.screenScale.y)
        {
            CalTheFarthestPointFromList();
        }

        float dx, dy, dt;
        float THE_MAX_DOOR_ANSQUARE;
        float angleA;
        // On a curved swipe the aim leg is shorter and the sideways clamp is wider, 1.5 rather
        // than 1.2 door half widths, and angleA drops to 0.2.
        if (Mathf.Abs(cave_cos) > 0.001f)
        {
            dx = theFarthestPoint.x - fingerFlickStartPosition.x;
            dy = theFarthestPoint.y - fingerFlickStartPosition.y;
            dt = (theFarthestPointTime - flickStartTime) * 1000.0f;
            THE_MAX_DOOR_ANSQUARE = FOOTBALL_DOOR_HALF_WIDTH * 1.5f;
            angleA = 0.2f;
        }
        else
        {
            dx = fingerFlickEndPosition.x - fingerFlickStartPosition.x;
            dy = fingerFlickEndPosition.y - fingerFlickStartPosition.y;
            dt = (flickEndTime - flickStartTime) * 1000.0f;
            THE_MAX_DOOR_ANSQUARE = FOOTBALL_DOOR_HALF_WIDTH * 1.2f;
            angleA = LEFT_UP_Y;
        }
        // With |dx| of 0.001 or less the swipe is vertical and passes. Otherwise, |dy/dx| under 1
        // (more sideways than up) or a downward dy rejects it.
        if (Mathf.Abs(dx) > 0.001f)
        {
            if (Mathf.Abs(dy / dx) < 1.0f || dy < 0)
            {
                GameState.returnState(GameState.State.GAME_STATUS_PREPARE);
                return;
            }
        }

        // Speeds are in pixels per millisecond, converted by screenScaleRec to the reference
        // screen; the sideways speed is damped to 75%.
        float theVelocityX = ((dx) / dt) * 0.75f;
        float theVelocityY = ((dy) / dt);
        theVelocityX *= MyGlobalDefine.screenScaleRec.x;
        theVelocityY *= MyGlobalDefine.screenScaleRec.y;
        if (theVelocityY > MAX_FLICK_SPEED_Y)
        {
            theVelocityY = MAX_FLICK_SPEED_Y;
        }
        else if (theVelocityY < MIN_FLICK_SPEED_Y)
        {
            theVelocityY = MIN_FLICK_SPEED_Y;
        }
        // ratio = theVelocityY / 5 after the clamp. The sine peaks at ratio 0.5, where forward
        // speed is 7 + 9 + 12 = 28. At ratio 1 it is 30, and at ratio 0.25 about 21.5.
        float deltaY = Mathf.Sin((theVelocityY / MAX_FLICK_SPEED_Y) * Mathf.PI);
        float flickDistance = Vector2.Distance(fingerFlickEndPosition, fingerFlickStartPosition);
        float zVelocity = deltaY * 7f + (theVelocityY / MAX_FLICK_SPEED_Y) * 18f + 12f;
        // Rough seconds to reach the door, ignoring drag and curve. With distance 17 and forward
        // speed 28 it is about 0.61.
        float normalTime = theBallAndDoorDistance / zVelocity;
        float finger_y = FOOTBALL_DOOR_HEIGHT * 1.1f;
        // apexHeight is made of three parts. The first is a share of the door
        // height that rises with forward speed (0.8 × finger_y at 28). The second is a share from
        // the swipe length relative to 800 scaled pixels. The third is UP_WARD_Y, a floor of 0.35.
        float apexHeight = zVelocity / 28.0f * finger_y * 0.8f + flickDistance / (MAX_FLICK_DISTANCE * MyGlobalDefine.screenScale.y) * finger_y * angleA + UP_WARD_Y;
        // This is the launch speed that lifts the ball to apexHeight, from v² = 2gh.
        // Physics.gravity.y is negative, so the value under the root is positive. With gravity
        // −9.81 and h 1.0 the result is about 4.43.
        float showVelocityY = Mathf.Sqrt(-2 * Physics.gravity.y * apexHeight);

        // Below 5 the lift is cut by 20%, from 5 to 6 it is kept, and above 6 it grows by 15%; it
        // is then capped at 7. Example: 4.43 becomes 3.54, while 6.2 becomes 7.13 and is capped to
        // 7.
        if (showVelocityY < 4.5f)
        {
            showVelocityY *= 0.8f;
        }
        else if (showVelocityY < 5)
        {
            showVelocityY *= 0.8f;
        }
        else if (showVelocityY > 6f)
        {
            showVelocityY *= 1.15f;
        }
        if (showVelocityY > 7.0f)
        {
            showVelocityY = 7.0f;
        }
        // Keeps the swipe's sideways-to-upward ratio, applied to forward speed.
        float showVelocityX = (theVelocityX / theVelocityY) * zVelocity;
        // Limits the sideways drift at the door, normalTime × x speed, to the allowed width.
        // Example: a straight flick with half width 3.3 allows 3.96, so with normalTime 0.61 the x
        // speed is capped at about 6.5.
        if (normalTime * showVelocityX > THE_MAX_DOOR_ANSQUARE)
        {
            showVelocityX = THE_MAX_DOOR_ANSQUARE / normalTime;
        }
        else if (normalTime * showVelocityX < -THE_MAX_DOOR_ANSQUARE)
        {
            showVelocityX = -THE_MAX_DOOR_ANSQUARE / normalTime;
        }

        // Rotates the (x, z) launch speed by the camera's yaw away from 180. Example: x 0 and z 28
        // with a 10° offset become z ≈ 27.57 and x ≈ 4.86.
        float tempAngel = angelDeletY - 180.0f;
        if (Mathf.Abs(tempAngel) > 0.01)
        {
            float x = Mathf.Atan(showVelocityX / zVelocity);
            float length = Mathf.Sqrt(showVelocityX * showVelocityX + zVelocity * zVelocity);
            float y = x + (tempAngel) * Mathf.Deg2Rad;
            zVelocity = length * Mathf.Cos(y);
            showVelocityX = length * Mathf.Sin(y);
        }

        slideV = new Vector2(showVelocityX, showVelocityY);
        // Curve force from the launch's sideways and vertical speed, and zero for a straight
        // flick. Example: cave_cos 0.8 with speeds 5 and 6 gives 0.8 × 7.81 × 0.4 ≈ 2.5.
        addTheForceX = cave_cos * slideV.magnitude * LEFT_UP_Y;
        rigidbody.isKinematic = false;
        // x and z are negated to match world axes: the ball travels toward −z, and facing that
        // way, screen right is world −x.
        rigidbody.velocity = new Vector3(-showVelocityX, showVelocityY, -1 * zVelocity);
        AudioController.playSound(AUDIO_NAME.FlickBall);
        GameState.setState(GameState.State.GAME_STATUS_BALL_FLYING);
        flickFingerId = -1;
    }
    /// <summary>
    /// Predicts where the ball will be t1 seconds ahead, for the keeper. z moves at constant speed,
    /// and x adds the curve as an acceleration of twice addTheForceX, matching QIU_MASS_REC. y
    /// follows gravity 10.
    /// </summary>
    private void CalTheNextPosition(ref Vector3 estimatePoint, float t1)
    {
        float t2;
        Vector3 ballPosition = theTransform.position;
        estimatePoint.z = ballPosition.z - t1 * Mathf.Abs(theTransform.rigidbody.velocity.z);
        estimatePoint.x = ballPosition.x + (t1 * theTransform.rigidbody.velocity.x) + 0.5f * (addTheForceX * 2.0f) * t1 * t1;
        if (theTransform.rigidbody.velocity.y > 0)
        {
            // t2 is the time left after the apex. If the ball peaks before t1, y is the apex
            // height vy²/(2g) minus a fall over t2, without the vertical steering force. Example:
            // vy 5 and t1 0.8 give t2 0.3 and y = start + 1.25 − 0.45 = start + 0.8.
            t2 = t1 - theTransform.rigidbody.velocity.y / DEFAULT_GRAVITY;
            if (t2 > 0)
            {
                estimatePoint.y = ballPosition.y
                    + 0.5f * DEFAULT_GRAVITY_REC * theTransform.rigidbody.velocity.y * theTransform.rigidbody.velocity.y
                    - 0.5f * DEFAULT_GRAVITY * t2 * t2;

            }
            else
            {
                // Apex still ahead: plain projectile height, with the steering force added as
                // extra acceleration.
                estimatePoint.y = ballPosition.y
                                + theTransform.rigidbody.velocity.y * t1 - DEFAULT_GRAVITY * 0.5f * t1 * t1 + 0.5f * (addTheForceY * 2.0f) * t1 * t1;
            }
        }
        else
        {
            //估计位置

            estimatePoint.y = ballPosition.y
                        + theTransform.rigidbody.velocity.y * t1 - DEFAULT_GRAVITY * 0.5f * t1 * t1 + 0.5f * (addTheForceY * 2.0f) * t1 * t1;
        }
    }
    /// <summary>
    /// Builds a fresh clip for the keeper object jusedonghua1 and plays it. x holds for 0.2 s, then
    /// moves to x by about 0.92 s; y reaches y at about 0.48 s and returns; z stays put. The clip
    /// is added as Keep on layer 2, above lower-layer clips on the same properties.
    /// </summary>
    private void GenerationAnimationKeep(float x, float y)
    {
        AnimationClip animationClip = new AnimationClip();
        AnimationCurve theAnimationCurveX;
        theAnimationCurveX = new AnimationCurve(new Keyframe(0.0f, theKeepPosition.x), new Keyframe(0.2f, theKeepPosition.x),
            new Keyframe(0.9166666f, x));
        
        AnimationCurve theAnimationCurveY = new AnimationCurve(new Keyframe(0.0f, theKeepPosition.y),
            new Keyframe(0.4833333f, y),
            new Keyframe(0.9166666f, theKeepPosition.y));
        AnimationCurve theAnimationCurveZ = new AnimationCurve(new Keyframe(0, theKeepPosition.z));
        animationClip.ClearCurves();
        animationClip.SetCurve("", typeof(Transform), "localPosition.x", theAnimationCurveX);
        animationClip.SetCurve("", typeof(Transform), "localPosition.y", theAnimationCurveY);
        animationClip.SetCurve("", typeof(Transform), "localPosition.z", theAnimationCurveZ);
        jusedonghua1.animation.AddClip(animationClip, "Keep");
        jusedonghua1.animation["Keep"].layer = 2;
        jusedonghua1.animation.Play("Keep");
    }
    /// <summary>
    /// Picks the keeper's save from the predicted point, first raised by 0.65. Zones are set by x
    /// against the door half width. Inside 0.1 of it, the centre save is chosen by height. Each
    /// side up to 1.1 of it gets a high, low or middle dive. Beyond 1.1 the keeper turns. Side
    /// dives also get a built clip that moves the keeper to the clamped point.
    /// </summary>
    private void PlayAnimation(Vector3 theEstimatePoint)
    {
        theEstimatePoint.y += 0.65f;
        if (Mathf.Abs(theEstimatePoint.x) < UP_WARD_X * FOOTBALL_DOOR_HALF_WIDTH)
        {
            if (theEstimatePoint.y < FOOTBALL_DOOR_HEIGHT * SWOOP_Y)
            {
                keeperAnimation.Play("swoop");
            }
            else if (theEstimatePoint.y < FOOTBALL_DOOR_HEIGHT * 0.45000002f)
            {
                keeperAnimation.Play("downward");
            }
            else if (theEstimatePoint.y < FOOTBALL_DOOR_HEIGHT * 0.65000004f)
            {
                keeperAnimation.Play("chest");
            }
            else
            {
                keeperAnimation.Play("upward");
            }
        }
        //右面
        else if (theEstimatePoint.x > UP_WARD_X * FOOTBALL_DOOR_HALF_WIDTH && theEstimatePoint.x < FOOTBALL_DOOR_HALF_WIDTH * 1.1f)
        {
            // A high dive needs y above 0.6 of the bar and x within 0.3 of the half width. The
            // keeper's transform is reset first, and getup is queued after.
            if (theEstimatePoint.y > FOOTBALL_DOOR_HEIGHT * 0.6f && theEstimatePoint.x < FOOTBALL_DOOR_HALF_WIDTH * SWOOP_Y)
            {
                keeperAnimation.Play("rightup");
                keeperAnimation.transform.position = keeperAnimationPosition;
                keeperAnimation.PlayQueued("getup", QueueMode.CompleteOthers);
            }
            else if (theEstimatePoint.y < FOOTBALL_DOOR_HEIGHT * 0.40000004f)
            {
                if (theEstimatePoint.y > THE_MAX_HEIGHT)
                {
                    theEstimatePoint.y = THE_MAX_HEIGHT;
                }
                else if (theEstimatePoint.y < THE_MIN_HEIGHT)
                {
                    theEstimatePoint.y = THE_MIN_HEIGHT;
                }
                if (theEstimatePoint.x > THE_MAX_WIDTH + 0.2f)
                {
                    theEstimatePoint.x = THE_MAX_WIDTH + 0.2f;
                }
                GenerationAnimationKeep(theEstimatePoint.x, theEstimatePoint.y);
                keeperAnimation.Play("rightlow");
            }
            else
            {
                theEstimatePoint.y = theEstimatePoint.y - 1.5f;
                if (theEstimatePoint.y > THE_MAX_HEIGHT)
                {
                    theEstimatePoint.y = THE_MAX_HEIGHT;
                }
                else if (theEstimatePoint.y < THE_MIN_HEIGHT)
                {
                    theEstimatePoint.y = THE_MIN_HEIGHT;
                }
                if (theEstimatePoint.x > THE_MAX_WIDTH)
                {
                    theEstimatePoint.x = THE_MAX_WIDTH;
                }
                GenerationAnimationKeep(theEstimatePoint.x, theEstimatePoint.y);
                keeperAnimation.Play("right");
            }
        }
        //左面
        else if (theEstimatePoint.x < -UP_WARD_X * FOOTBALL_DOOR_HALF_WIDTH && theEstimatePoint.x > -FOOTBALL_DOOR_HALF_WIDTH * 1.1f)
        {
            if (theEstimatePoint.y > FOOTBALL_DOOR_HEIGHT * 0.6f && theEstimatePoint.x > -FOOTBALL_DOOR_HALF_WIDTH * SWOOP_Y)
            {
                keeperAnimation.Play("leftup");
                keeperAnimation.transform.position = keeperAnimationPosition;
                keeperAnimation.PlayQueued("getup", QueueMode.CompleteOthers);
            }
            else if (theEstimatePoint.y < FOOTBALL_DOOR_HEIGHT * 0.40000004f)
            {
                theEstimatePoint.y = theEstimatePoint.y - 1.5f;
                if (theEstimatePoint.y > THE_MAX_HEIGHT)
                {
                    theEstimatePoint.y = THE_MAX_HEIGHT;
                }
                else if (theEstimatePoint.y < THE_MIN_HEIGHT)
                {
                    theEstimatePoint.y = THE_MIN_HEIGHT;
                }
                if (theEstimatePoint.x < -THE_MAX_WIDTH)
                {
                    theEstimatePoint.x = -THE_MAX_WIDTH;
                }
                GenerationAnimationKeep(theEstimatePoint.x, theEstimatePoint.y);
                keeperAnimation.Play("leftlow");
            }
            else
            {
                theEstimatePoint.y = theEstimatePoint.y - 1.5f;
                if (theEstimatePoint.y > THE_MAX_HEIGHT)
                {
                    theEstimatePoint.y = THE_MAX_HEIGHT;
                }
                else if (theEstimatePoint.y < THE_MIN_HEIGHT)
                {
                    theEstimatePoint.y = THE_MIN_HEIGHT;
                }
                if (theEstimatePoint.x < -THE_MAX_WIDTH + 0.2f)
                {
                    theEstimatePoint.x = -THE_MAX_WIDTH + 0.2f;
                }
                GenerationAnimationKeep(theEstimatePoint.x, theEstimatePoint.y);
                keeperAnimation.Play("left");
            }
        }
        else if (theEstimatePoint.x > FOOTBALL_DOOR_HALF_WIDTH * 1.1f)
        {
            keeperAnimation.Play("rightturn");
        }
        else if (theEstimatePoint.x < -FOOTBALL_DOOR_HALF_WIDTH * 1.1f)
        {
            keeperAnimation.Play("leftturn");
        }
    }
    /// <summary>
    /// Per-frame flight logic for play: steers from swipes, marks ground contact, and decides the
    /// kick once. Past the line, a ball inside the posts and under the bar is a goal when
    /// DataManger allows; six radii past the line without that, it is a miss. Before the line, the
    /// keeper reacts once, and stalled, reversed or wide balls miss. After a decision it waits 1 s,
    /// then 3 s.
    /// </summary>
    private void OnFlying()
    {
        float t1;
        Vector3 estimatePoint = Vector3.zero;
        FlyingChange();
        Vector3 p = theTransform.position;

        //判断球是否已经碰到地面;地面是会变化的
        if (p.y <= THE_GROUND_Y)
        {
            isHitGround = true;
        }
        //如果没有碰触到球门后柱或球员
        if (p.z <= FOOTBALL_FIELD_RINGSIDE_Z && begainTime < 0)
        {
            // getFlagIsGoal stops the same goal from being counted twice.
            if (p.x < FOOTBALL_DOOR_HALF_WIDTH_LEFT && p.x > FOOTBALL_DOOR_HALF_WIDTH_RIGHT
                && p.y < FOOTBALL_DOOR_HEIGHT
                && TheDataManger.getAlreadyTestTargetsExec())
            {
                begainTime = Time.time;
                addTheForceX = 0;
                addTheForceY = 0;
                isAcceptTouchEvent = false;
                if (!TheDataManger.getFlagIsGoal())
                {
                    TheDataManger.SetFlagIsGoal(true);
                    TheDataManger.AddCurrentInGoalCountFlick();
                    TheDataManger.ShowTotalScore();
                    TheDataManger.PlayResultAnim(DataManger.KicksResult.GOAL);
                }
            }
            else if (p.z < (FOOTBALL_FIELD_RINGSIDE_Z - BALL_EXTENS_X * 6.0f))
            {
                begainTime = Time.time;
                addTheForceX = 0;
                addTheForceY = 0;
                isAcceptTouchEvent = false;
                TheDataManger.PlayResultAnim(DataManger.KicksResult.MISS);
                TheDataManger.setPlayMissAnimation();
            }
        }
        else if (p.z > FOOTBALL_FIELD_RINGSIDE_Z)
        {
            t1 = CalArriveTime(p);
            // The keeper reacts once the ball passes the z that DataManger gives as the start
            // position. The prediction is lowered by 0.5 before PlayAnimation raises it by 0.65.
            if (p.z < TheDataManger.getStartPosition() && isNotStartPlayKeeperAnimation)
            {
                isNotStartPlayKeeperAnimation = false;
                CalTheNextPosition(ref estimatePoint, t1);
                estimatePoint.y -= 0.5f;
                //显示守门员动画
                PlayAnimation(estimatePoint);
            }
            if (begainTime < 0)
            {
                // Same miss test as the help flight. A ball more than 10 to either side is also a
                // miss, against 20 in help.
                if ((rigidbody.velocity.sqrMagnitude < 2.25f
                    && (p.z > FOOTBALL_FIELD_RINGSIDE_Z + 2.0f || p.x > FOOTBALL_DOOR_HALF_WIDTH_LEFT || p.x < FOOTBALL_DOOR_HALF_WIDTH_RIGHT))
                    || rigidbody.velocity.z > -0.2f)
                {
                    begainTime = Time.time;
                    addTheForceX = 0;
                    addTheForceY = 0;
                    isAcceptTouchEvent = false;
                    TheDataManger.PlayResultAnim(DataManger.KicksResult.MISS);
                    // Inside this miss branch, a ball still moving goalward faster than 0.6 and
                    // within 0.5 of the line is put to sleep.
                    if (rigidbody.velocity.z < -0.6f && p.z - FOOTBALL_FIELD_RINGSIDE_Z < 0.5f)
                    {
                        rigidbody.Sleep();
                    }
                    TheDataManger.setPlayMissAnimation();
                }
                else if (Mathf.Abs(p.x) > 10.0f)
                {
                    begainTime = Time.time;
                    addTheForceX = 0;
                    addTheForceY = 0;
                    isAcceptTouchEvent = false;
                    TheDataManger.PlayResultAnim(DataManger.KicksResult.MISS);
                    TheDataManger.setPlayMissAnimation();
                }
            }
        }
        if (begainTime >= 0.0f)
        {
            // After a decision, a ball inside the mouth, within 0.5 of the line and still moving
            // goalward, is stopped when DataManger reports that the miss animation plays.
            if (p.x < FOOTBALL_DOOR_HALF_WIDTH_LEFT && p.x > FOOTBALL_DOOR_HALF_WIDTH_RIGHT
                && p.y < FOOTBALL_DOOR_HEIGHT && p.z <= (FOOTBALL_FIELD_RINGSIDE_Z + 0.5f))
            {
                if (rigidbody.velocity.z < 0 && TheDataManger.isPlayMissAnimation())
                {
                    rigidbody.Sleep();
                }
            }
            // At 1 s SetGoalResult is called. At 3 s the round ends with GAME_OVER, unless a tap
            // in Update while GetGoalResult is true has ended it sooner.
            if ((Time.time - begainTime) > 1.0f)
            {
                TheDataManger.SetGoalResult();
            }
            if (Time.time - begainTime > 3.0f)
            {
                addTheForceX = 0.0f;
                addTheForceY = 0.0f;
                GameState.setState(GameState.State.GAME_STATUS_GAME_OVER);
            }
        }
    }
    private bool isArriveDoor(Vector3 p)
    {
        float length = p.z + FOOTBALL_FIELD_RINGSIDE_Z;
        float compare = rigidbody.velocity.z * rigidbody.velocity.z / 5.9f;

        if (length < compare)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Moves the camera toward a point built from the ball, lifted by 5. The point is clamped to no
    /// closer than 6 in front of the goal line and no higher than 6 over the bar. Each axis eases
    /// only under its own condition, and SmoothDamp with time 0.3 finishes the move.
    /// </summary>
    private void AdjustCameraPosition()
    {
        Vector3 lookPosition = ball.transform.position - theCameraToBall;
        Vector3 curPosition = Camera.mainCamera.transform.position;
        lookPosition.y = lookPosition.y + 5;
        // fmultiple grows by 0.05 per frame from 1 up to a cap of 3.3, reached after 46 frames.
        // Its square speeds up the height follow.
        fmultiple += 0.05f;
        //如果球越往前走，则视角的高度和前后距离为固定
        if (lookPosition.z < (FOOTBALL_FIELD_RINGSIDE_Z + 6.0f))
        {
            lookPosition.z = FOOTBALL_FIELD_RINGSIDE_Z + 6.0f;
        }
        if (lookPosition.y > (FOOTBALL_DOOR_HEIGHT + 6.0f))
        {
            lookPosition.y = FOOTBALL_DOOR_HEIGHT + 6.0f;
        }
        if (fmultiple > 3.3f)
        {
            fmultiple = 3.3f;
        }
        float lookAtX = curPosition.x;
        float lookAtY = curPosition.y;
        float lookAtZ = curPosition.z;
        // Mathf.Lerp clamps its factor to 1, so on a slow frame where 4 × deltaTime exceeds 1 the
        // camera jumps straight to the target.
        if (Mathf.Abs(lookAtX) < FOOTBALL_FILD_HALF_WIDTH)
        {
            lookAtX = Mathf.Lerp(curPosition.x, lookPosition.x, 4 * Time.deltaTime);
        }
        if (lookPosition.y > 1.2f)
        {
            lookAtY = Mathf.Lerp(curPosition.y, lookPosition.y, fmultiple * fmultiple * Time.deltaTime);
        }
        // z moves only toward smaller z, and only while the target is short of −44, so the camera
        // never backs away.
        if (lookPosition.z > -44.0f && curPosition.z > lookPosition.z)
        {
            lookAtZ = Mathf.Lerp(curPosition.z, lookPosition.z, 4 * Time.deltaTime);
        }

        lookPosition.x = lookAtX;
        lookPosition.y = lookAtY;
        lookPosition.z = lookAtZ;
        Camera.mainCamera.transform.position = Vector3.SmoothDamp(curPosition, lookPosition, ref cameraVelocity, SWOOP_Y);

    }
    /// <summary>
    /// Turns the camera toward the ball, easing at 2.4 × deltaTime. Once the result is in, a ball
    /// that has not reached z −34 is looked at as if it were at −34.
    /// </summary>
    private void AdjustCamera()
    {
        if (!theTransform)
            return;
        Vector3 theBallPost = theTransform.position;
        if (theBallPost.z > -34 && TheDataManger.GetGoalResult())
        {
            theBallPost.z = -34.0f;
        }
        Quaternion rotation = Quaternion.LookRotation(theBallPost - theCameraTransform.position);
        // Keeps the current quaternion's x and z components and takes only y and w from the look
        // rotation. These are raw quaternion components, not Euler angles.
        rotation.x = theCameraTransform.rotation.x;
        rotation.z = theCameraTransform.rotation.z;
        theCameraTransform.rotation = Quaternion.Slerp(theCameraTransform.rotation, rotation, Time.deltaTime * 2.4f);
    }



}
