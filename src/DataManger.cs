/*
 * Keeps the running state of a penalty-kick game in one instance that is created on first request:
 * the parts of the current shot's score, the game total and the two-player tallies, an energy bar,
 * level or match progress, achievement streaks and lifetime totals, and the GUI objects it
 * redraws. Before each shot initAddSocre clears the score parts, and the Set... methods fill them
 * in as the shot plays out. ShowTotalFlicks then counts the kick, ShowTotalScore adds up the parts
 * through CalScore and runs the mode's achievement checks and score animations, and CalGameOver
 * chooses the next GameState. Reset starts a game and branches on the current GameMode and
 * tournament index, so both need to be set before it is called. Achievements are saved through
 * GameData and announced by a queued pop-up whose tip text waits in a list until the caller
 * removes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataManger
{
    /// <summary>
    /// Highest level that has its own entry in shotNum and propNum; higher levels reuse entry 20.
    /// It is also the point above which NotGoalSubValue switches to a flat 200 drain.
    /// </summary>
    private const int MAX_LEVEL = 20;
    /// <summary>
    /// Full energy. current_value is divided by this to get the 0..1 fill of the bar, and CalScore
    /// caps goal refills at this value.
    /// </summary>
    private const float prop_start_value = 1000;
    /// <summary>
    /// Base value for getStartPosition, whose result is capped at this plus 10 (that is, -28).
    /// </summary>
    private const float KEEPER_START_POSITION = -38.0f;

    /// <summary>
    /// 不同比赛类型的射门次数
    /// </summary>
    private int[] shotNum = {-1,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10};
    /// <summary>
    /// 不同比赛类型注入的道具数量
    /// </summary>
    private int[] propNum = {-1,0,1,1,1,1,1,1,1,2,2,2,2,2,2,2,2,2,2,2,2};

    /// <summary>
    /// Energy removed for a miss in MODE_PROP at levels up to MAX_LEVEL, picked by (level - 1) / 5.
    /// Levels 1-10 therefore lose 100 and levels 11-20 lose 150.
    /// </summary>
    private int[] NotHitSubValue = { 100, 100, 150, 150, 200 };

    /// <summary>
    /// Number of shots allowed in each tournament match, indexed by currentTournament. Match 0
    /// gives 5 shots and match 5 gives 10. Reset shows the full count, ShowTotalFlicks shows the
    /// count minus shots taken, and CalGameOver ends the match when that reaches zero.
    /// </summary>
    private int[] tournament = {5,6,7,8,9,10};

    /// <summary>
    /// Movement pattern of the target item. SetPropTypeScore turns it into a bonus of 0 to 200
    /// points.
    /// </summary>
    public enum PropMoveType
    {
        STANDSTILL = 0,
        SLOW_HORIZONTAL = 1,
        SLOW_SPLASH = 2,
        MEDIAN_HORIZONTAL = 3,
        MEDIAN_SPLASH = 4,
        FAST_HORIZONTAL = 5,
        FAST_SPLASH = 6
    }
    /// <summary>
    /// Kinds of item the ball can collect. SetAddScoreProp applies them; PENALTY falls to its
    /// default branch and changes nothing.
    /// </summary>
    public enum AddScorePropType
    {
        DOUBLE_SCORE = 0,
        TREBLE_SCORE = 1,
        ADD_BLOOD = 2,
        ADD_TIME = 3,
        ERASURE_DEFENDER = 4,
        PENALTY = 5
    }
    /// <summary>
    /// Outcome label for a shot, passed to PlayResultAnim. INIT has no case there, so it plays
    /// nothing.
    /// </summary>
    public enum KicksResult
    {
        GOAL = 0,
        GREAT = 1,
        MISS = 2,
        INIT = 3
    }

    /// <summary>
    /// Index of the tournament match being played. It selects entries in tournament and
    /// unlocksValue and the saved record read through GameData.readTournamnet, so it must stay
    /// within 0..5.
    /// </summary>
    private int currentTournament;

    /// <summary>
    /// Energy drained by every kick in MODE_PROP, taken off in ShowTotalFlicks.
    /// </summary>
    private float prop_one_kick_value = 50f;
    /// <summary>
    /// Energy left in MODE_PROP. Kicks and misses drain it, goals and ADD_BLOOD items refill it,
    /// and CalGameOver ends the game once it drops to zero or below.
    /// </summary>
    private float current_value = prop_start_value;

    private int level = 1;
    private int prop_bouns_value;
    /// <summary>
    /// Multiplier for the shot score and the two-player points. A DOUBLE_SCORE or TREBLE_SCORE item
    /// sets it, and initAddSocre puts it back to 1 before each shot.
    /// </summary>
    private int multiple_score = 1;
    /// <summary>
    /// Bonus seconds earned during the current shot by hitting item areas or ADD_TIME items.
    /// AddTheTime hands them to the GUI manager, and initAddSocre zeroes them.
    /// </summary>
    private int time;
    /// <summary>
    /// Current run of scoring kicks, starting at 1. SetPropArea adds 100 points per step above 1
    /// when the best area is hit, and a MISS result sets it back to 1.
    /// </summary>
    private int continue_kicks_score = 1;


    private int prop_type_score;
    private int prop_area_score;                        // 每一关球的位置加分
    private int defender_numer_score;
    /// <summary>
    /// Points for where the ball crossed the goal mouth: 100 unless SetBallInDoorAreaScore is given
    /// type 0, which makes it 50.
    /// </summary>
    private int door_area_score = 100;
    private int start_point_type_score;                 // 每一关起点的类型得到的分数
    private int level_score;                            // 每一关的开始得到的分数
    /// <summary>
    /// Set when an ERASURE_DEFENDER item is collected. isGetDefenderProp reads it and clears it in
    /// one step.
    /// </summary>
    private bool isGetEraseDefenderProp;
    private bool isGoal;
    /// <summary>
    /// Limits the new-record animation to one play per game; Reset clears it.
    /// </summary>
    private bool isPlayNewRecordAnim = false;
    /// <summary>
    /// Limits the unlock pop-up to one per tournament game; Reset clears it.
    /// </summary>
    private bool isPlayUnblockAnim = false;
    private int current_play_anmination_id;
    /// <summary>
    /// Score of the last shot as worked out by CalScore. PlayShowScoreAnim draws its digits.
    /// </summary>
    private int temp_score = 0;
    private int praticeCountFlick = 0;
    /// <summary>
    /// Shots taken in the current level, match or two-player game. Its parity decides which player
    /// CalScore credits, and CalGameOver sets it back to 0 at each MODE_PROP level-up.
    /// </summary>
    private int currentFlick = 0;
    private int currentInGoalFlick = 0;
    /// <summary>
    /// Points the current shot is worth in two-player mode. It starts at 1, SetBallInDoorAreaScore
    /// and SetPropArea raise it, and CalScore multiplies it by multiple_score before crediting a
    /// player.
    /// </summary>
    private int two_player_temp_score = 1;
    private int propCountFlick = 10;


    /// <summary>
    /// 正式分数
    /// </summary>
    public int theCurrentScore = 0;
    /// <summary>
    /// Two-player tallies. CalScore credits player one when currentFlick is odd and player two when
    /// it is even.
    /// </summary>
    private int theCurrentPlayerOne = 0;
    private int theCurrenyPlayerTwo = 0;

    /// <summary>
    /// Sideways offsets picked by the starting spot stored in index. getOffsetPeopleWall halves
    /// them, so spot 1 gives 2.135.
    /// </summary>
    private float[] positionX = { 8.27f, 4.27f, 1f, -1f, -4.27f ,8.27f};

    /// <summary>
    /// Scene GUI objects, looked up by name once in the constructor and redrawn by the Show...,
    /// Add... and Play... methods.
    /// </summary>
    private GameObject gui_Score_Num;
    private GameObject gui_Time_High_Num;
    private GameObject gui_Pratice_Record;
    private GameObject gui_Prop_Bar;
    private GameObject gui_Prop_Bar_Slide;
    private GameObject gui_Prop_Bar_Back;
    private GameObject gui_Prop_Score;
    private GameObject gui_Level;
    private GameObject gui_LevelNum;
    private GameObject gui_PlayResultAnimation;
    private GameObject gui_New_Score_Anim;
    private GameObject gui_Show_Score_Anim;
    private GameObject[] gui_Show_Score_Anim_x;
    private GameObject gui_Show_Level_Anim;
    private GameObject[] gui_Show_Level_Anim_x;
    private GameObject gui_Complet_Achivemnet;
    private GameObject gui_Complete_Achivemnet_Tips;
    private GameObject gui_Player_One_score;
    private GameObject gui_Player_Two_score;
    private GameObject gui_Show_Two_Player_Anim;
    private GameObject[] gui_Show_Two_Player_Anim_x;
    private GameObject gui_Remain_Shots_Num;

    /// <summary>
    /// -1, which initAddSocre sets before each shot, means no spot has been chosen, and
    /// getOffsetPeopleWall then returns 0. Any other value must be 0..5 to index positionX.
    /// </summary>
    private int index;                                 // 用于计算站定墙是为足球对准了哪个墙体
    /// <summary>
    /// Score pop-up clips picked by the type given to PlayShowScoreAnim: 1 in MODE_PROP, 0 in the
    /// timed and tournament modes.
    /// </summary>
    private string[] animName = { "showScoreAnim", "showScoreAnim1" };
    /// <summary>
    /// Two-player score clips picked by currentFlick % 2, so players alternate between the two.
    /// </summary>
    private string[] twoPlayerAnimName = { "ShowTwoPlayerAnim2", "ShowTwoPlayerAnim1" };
    


    /// <summary>
    /// Result stored by SetPlayAnimType and played by the no-argument PlayResultAnim. initAddSocre
    /// sets it back to GOAL.
    /// </summary>
    private DataManger.KicksResult playType = KicksResult.GOAL;

    /// <summary>
    /// Set when the ball touched the post or a person during the current shot; initAchivemnet
    /// clears both before each shot. The matching achievement methods award only while the flag is
    /// set.
    /// </summary>
    private bool colideGoalPostScore = true;
    private bool colidePeopleScore = true;
    /// <summary>
    /// Streak and per-game counters. resetAchivemnet zeroes them at the start of a game, and the
    /// set...Zero methods end a single streak early.
    /// </summary>
    private int continueTargetCenter = 0;
    private int continueScore = 0;
    private int continueThreeMiss = 0;
    private int continueThreeShotEdgeArea = 0;
    private int continueThreeProp = 0;
    private int timeReachThirtyBall = 0;
    private bool timeNotColideGoalPost = true;
    private int timeAddTime = 0;
    /// <summary>
    /// Lifetime totals kept across games. They are loaded from GameData statistics slots 0-3 in the
    /// constructor and written back by saveAchivementData.
    /// </summary>
    private int praticeAccum500 = 0;
    private int propAccum100 = 0;
    private int fiveHundredBallSocre = 0;
    private int oneThousandBall = 0;
    /// <summary>
    /// Points needed to win a two-player game, set through setTwoPlayerMode. isPlayGamePoint and
    /// CalGameOver compare scores with it minus 2 and minus 1.
    /// </summary>
    private int twoPlayerCurrentMode = 2;


    private bool isGetGoalResult = false;
    private bool isPlayMissAnimationFlag = false;

    /// <summary>
    /// Tip texts waiting to be shown, one per queued achievement pop-up, oldest first.
    /// playGetAchivemnetAnimation appends to it, and the caller reads index 0 and removes it with
    /// deleteListFront.
    /// </summary>
    private List<string> AnimationTipsList = new List<string>();
    private bool isAlreadyTestTargetsExec = false;
    private int currentLevelScore = 0;
    private int currentLevelPreviousScore = 0;
    private bool isShowLevel = false;
    private bool isHitHelpBtnInHelpScence = false;
    /// <summary>
    /// One flag per entry, set false by setIsFirstOpenGame and set back to true for all by
    /// setAllFirstOpenGame.
    /// </summary>
    private bool[] isFirstOpenGame = {true,true,true,true,true,true};
    /// <summary>
    /// Score needed in each tournament match to unlock the next one. ShowTotalScore tests the
    /// current match against it, and getCompleteCareerAchivemnet tests saved records against it.
    /// </summary>
    private int[] unlocksValue = {2000,2500,3500,4000,6000,7000};
    /// <summary>
    /// Score needed in each tournament match for getTopAwardsAchivemnet; all six saved records must
    /// reach it.
    /// </summary>
    private int[] unlockAceValue = { 4000, 4500, 5000, 6000, 7000, 8000 };

    /// <summary>
    /// Pop-up tip text, indexed by the ACHIVMENT_TYPE value in playGetAchivemnetAnimation. It holds
    /// one more entry than the lists below, the closing unlock message, and its lines break in
    /// different places from AchivementTipsShow.
    /// </summary>
    private string[] AchivementTips = { 
                                         "Play tutorial completely \nfor once.",
                                         "Make the very first goal.",
                                         "Hit the post but still goal.",
                                         "Hit the defender or the \ngoalkeeper but still goal.",
                                         "Hit the bulleye 3 times in\na row.",
                                         "Hit the bulleye 10 times in\na row.", 
                                         "Make 3 goals in a row.",
                                         "Make 10 goals in a row.",
                                         "Miss 3 shots in a row.",
                                         "Hit the fringing zone of \nthe goal 3 times in a row.",
                                         "Hit the item 3 times in a row.",
                                         "Reach LEVEL 10 in TARGET mode.",
                                         "Reach LEVEL 20 in TARGET mode.",
                                         "Reach LEVEL 30 in TARGET mode.",
                                         "Score 1500 for one shot in \nTARGET mode.",
                                         "Score 2500 for one shot in \nTARGET mode.", 
                                         "Make 30 goals in one TIMED game.", 
                                         "Finish one TIMED game without \nhitting post & crossbar.",
                                         "Get extra 30 seconds time bonus \nin one TIMED game.",
                                         "Get extra 1 minute time bonus in \none TIMED game.",
                                         "Shot 500 times in total in PRACTICE.",
                                         "Hit 100 items in total \n(PRACTICE not counted).",
                                         "Make 500 goals in total \n(PRACTICE not counted).",
                                         "Shot 1000 times in total \n(PRATICE not counted).",
                                         "All TOURNAMENT matches are\nunlocked.",
                                         "Reach Ace Score in every \nTOURNAMENT match.",
                                         "Unlock the next match!"
                                     };
    /// <summary>
    /// The same tips with line breaks laid out for getAchivementTips. Its entries line up with
    /// AchivementName and AchivementValue.
    /// </summary>
    private string[] AchivementTipsShow = { 
                                         "Play tutorial completely for once.",
                                         "Make the very first goal.",
                                         "Hit the post but still goal.",
                                         "Hit the defender or the goalkeeper \n but still goal.",
                                         "Hit the bulleye 3 times in a row.",
                                         "Hit the bulleye 10 times in a row.", 
                                         "Make 3 goals in a row.",
                                         "Make 10 goals in a row.",
                                         "Miss 3 shots in a row.",
                                         "Hit the fringing zone of the goal 3 \ntimes in a row.",
                                         "Hit the item 3 times in a row.",
                                         "Reach LEVEL 10 in TARGET mode.",
                                         "Reach LEVEL 20 in TARGET mode.",
                                         "Reach LEVEL 30 in TARGET mode.",
                                         "Score 1500 for one shot in TARGET \nmode.",
                                         "Score 2500 for one shot in TARGET \nmode.", 
                                         "Make 30 goals in one TIMED game.", 
                                         "Finish one TIMED game without \n hitting post & crossbar.",
                                         "Get extra 30 seconds time bonus in \n one TIMED game.",
                                         "Get extra 1 minute time bonus in one \n TIMED game.",
                                         "Shot 500 times in total in PRACTICE.",
                                         "Hit 100 items in total (PRACTICE not \ncounted).",
                                         "Make 500 goals in total (PRACTICE \nnot counted).",
                                         "Shot 1000 times in total (PRATICE \nnot counted).",
                                         "All TOURNAMENT matches are \n unlocked.",
                                         "Reach Ace Score in every \n TOURNAMENT match."
                                     };
    /// <summary>
    /// Display names, in the same order as AchivementTipsShow.
    /// </summary>
    private string[] AchivementName = {
                                         "Educated",
                                         "First Goal!",
                                         "Bounce",
                                         "Own Goal",
                                         "Super Hat-trick",
                                         "Super Combo!",
                                         "Hat-trick",
                                         "Combo!",
                                         "It Sucks",
                                         "Great Skill",
                                         "Item Lover",
                                         "Novice",
                                         "Professional",
                                         "Super Star",
                                         "Pretty Good",
                                         "Glory",
                                         "Rapid Shooter",
                                         "No Bar",
                                         "Stand Longer",
                                         "Time Machine",
                                         "Hardworking",
                                         "Things Add Up",
                                         "Golden Boot",
                                         "Patience!",
                                         "Complete Career!",
                                         "Top Awards"
                                     };
    /// <summary>
    /// Value of each achievement, in the same order as AchivementName.
    /// </summary>
    private int[] AchivementValue = {
                                         10,
                                         10,
                                         20,
                                         20,
                                         30,
                                         50,
                                         15,
                                         30,
                                         20,
                                         50,
                                         30,
                                         20,
                                         30,
                                         40,
                                         20,
                                         50,
                                         30,
                                         40,
                                         30,
                                         50,
                                         30,
                                         40,
                                         30,
                                         50,
                                         30,
                                         50
                                     };
    
/// <summary>
/// Private constructor, so the only instance comes from GetDataManger. Every GUI object is found by
/// name here, once, and GameObject.Find returns null for objects that are missing or inactive at
/// that moment, so the scene has to be loaded first.
/// </summary>
private DataManger() {
        gui_Show_Score_Anim_x = new GameObject[4];
        gui_Show_Level_Anim_x = new GameObject[3];
        gui_Show_Two_Player_Anim_x = new GameObject[3];
        gui_Score_Num = GameObject.Find("GUI_Score_Num");
        gui_Time_High_Num = GameObject.Find("GUI_Time_High_num");
        gui_Pratice_Record = GameObject.Find("GUI_Practice_Rcord");
        gui_Prop_Bar = GameObject.Find("GUI_Prop_Bar");
        gui_Prop_Bar_Slide = GameObject.Find("GUI_Prop_Bar_Slide");
        gui_Prop_Score = GameObject.Find("GUI_Prop_Score");
	    gui_Level = GameObject.Find("GUI_Level");
        gui_PlayResultAnimation = GameObject.Find("GUI_Result_Anim");
        gui_LevelNum = GameObject.Find("GUI_Level_Num");
        gui_Prop_Bar_Back = GameObject.Find("GUI_Prop_Bar_Back");
        gui_New_Score_Anim = GameObject.Find("GUI_New_Score_Anim");
        gui_Complet_Achivemnet = GameObject.Find("GUI_Complet_Achivemnet");
        gui_Complete_Achivemnet_Tips = GameObject.Find("GUI_Complete_Achivemnet_Tips");
        gui_Remain_Shots_Num = GameObject.Find("GUI_Remain_Shots_Num");
        gui_Show_Score_Anim = GameObject.Find("GUI_Show_Score_Anim");
        gui_Show_Score_Anim_x[0] = GameObject.Find("GUI_Show_Score_Anim_x1");
        gui_Show_Score_Anim_x[1] = GameObject.Find("GUI_Show_Score_Anim_x10");
        gui_Show_Score_Anim_x[2] = GameObject.Find("GUI_Show_Score_Anim_x100");
        gui_Show_Score_Anim_x[3] = GameObject.Find("GUI_Show_Score_Anim_x1000");
        gui_Show_Level_Anim = GameObject.Find("GUI_Show_Level_Anim");
        gui_Show_Level_Anim_x[0] = GameObject.Find("GUI_Show_Level_Anim_x1");
        gui_Show_Level_Anim_x[1] = GameObject.Find("GUI_Show_Level_Anim_x10");
        gui_Show_Level_Anim_x[2] = GameObject.Find("GUI_Show_Level_Anim_x100");
        gui_Player_One_score = GameObject.Find("GUI_Player_One_Score_Num");
        gui_Player_Two_score = GameObject.Find("GUI_Player_Two_num");
        gui_Show_Two_Player_Anim = GameObject.Find("GUI_Show_Two_Player_Anim");
        gui_Show_Two_Player_Anim_x[0] = GameObject.Find("GUI_Two_Player_Anim_x1");
        gui_Show_Two_Player_Anim_x[1] = GameObject.Find("GUI_Two_Player_Anim_x10");
        gui_Show_Two_Player_Anim_x[2] = GameObject.Find("GUI_Two_Player_Anim_x100");

        // Loads the saved achievements and fills the lifetime counters before any method can add
        // to them.
        getSaveAchivementData();
        System.GC.Collect();
    }

    private static DataManger instance = null;
    /// <summary>
    /// Returns the one instance, creating it on the first call. Every later call gets the same
    /// object, and its GUI references are never looked up again.
    /// </summary>
    public static DataManger GetDataManger()
    {
        if (instance == null)
        {
            instance = new DataManger();
        }

        return instance;
    }

    /// <summary>
    /// Tip, name and value for the achievement list. index must lie within the 26 entries of these
    /// arrays.
    /// </summary>
    public string getAchivementTips(int index) {
        return AchivementTipsShow[index];
    }
    public string getAchivementName(int index) {
        return AchivementName[index];
    }
    public int getAchivementValue(int index) 
    {
        return AchivementValue[index];
    }

    /// <summary>
    /// Removes the oldest tip once its pop-up has been shown. It throws if the list is empty, so it
    /// must be called once per queued pop-up.
    /// </summary>
    public void deleteListFront()
    {
        AnimationTipsList.RemoveAt(0);
    }

    /// <summary>
    /// Tip of the pop-up at the front of the queue. It throws when nothing is queued.
    /// </summary>
    public string getCurrentAchivemnetTips()
    {
        return AnimationTipsList[0];
    }

    /// <summary>
    /// Puts the tip of the pop-up now showing on the pop-up's text.
    /// </summary>
    public void showCurrentAchivemnetTips()
    {
        // Reads the front of AnimationTipsList, so at least one pop-up must be queued.
        gui_Complete_Achivemnet_Tips.guiText.text = getCurrentAchivemnetTips();
    }

    public void playGetAchivemnetAnimation(ACHIVMENT_TYPE type) {
        // The tip is queued before the animation, so every queued clip has a matching entry in the
        // list.
        AnimationTipsList.Add(AchivementTips[(int)type]);
         // CompleteOthers makes the clip wait until the animations already playing finish, so
         // several achievements earned in one shot play one after another.
         gui_Complet_Achivemnet.animation.PlayQueued("CompleteAchivement",QueueMode.CompleteOthers);
    }

    public bool getHitHelpBtnInHelpScence(){
        return isHitHelpBtnInHelpScence;
    }

    public void setHitHelpBtnInHelpScence(bool enable) {
        isHitHelpBtnInHelpScence = enable;
    }

    /// <summary>
    /// n indexes the six isFirstOpenGame flags.
    /// </summary>
    public bool getIsFirstOpenGame(int n) {
        return isFirstOpenGame[n];
    }

    public void setIsFirstOpenGame(int n) {
        isFirstOpenGame[n] = false;
    }

    public void setAllFirstOpenGame() {
        // Sets every flag back to true so each screen counts as opened for the first time again.
        for (int i = 0; i < isFirstOpenGame.GetLength(0); i++) {
            isFirstOpenGame[i] = true;
        }
    }

    /// <summary>
    /// Called from initAddSocre before each shot, so a post or person hit only counts for the shot
    /// in which it happens.
    /// </summary>
    public void initAchivemnet(){
        colideGoalPostScore = false;
        colidePeopleScore = false;
    }

    /// <summary>
    /// Clears the per-game streaks and the timed-mode counters at the start of a game; the lifetime
    /// totals are left as they are.
    /// </summary>
    public void resetAchivemnet()
    {
        continueTargetCenter = 0;
        continueScore = 0;
        continueThreeMiss = 0;
        continueThreeShotEdgeArea = 0;
        continueThreeProp = 0;
        timeReachThirtyBall = 0;
        timeNotColideGoalPost = true;
        timeAddTime = 0;
    }

    /// <summary>
    /// GameData statistics slots 0-3 map to the four lifetime counters in this order;
    /// saveAchivementData writes them back in the same order.
    /// </summary>
    public void getSaveAchivementData() {
        GameData.readAchivement();
        GameData.readStatistics();
        praticeAccum500 = GameData.statistics[0];
        propAccum100 = GameData.statistics[1];
        fiveHundredBallSocre = GameData.statistics[2];
        oneThousandBall = GameData.statistics[3];
    }
    
    /// <summary>
    /// Writes the lifetime counters back to the slots they were read from, then saves statistics
    /// and all other data.
    /// </summary>
    public void saveAchivementData()
    {
        GameData.setStatistics(0, praticeAccum500);
        GameData.setStatistics(1, propAccum100);
        GameData.setStatistics(2, fiveHundredBallSocre);
        GameData.setStatistics(3, oneThousandBall);
        GameData.saveStatistics();
        GameData.saveAllDate();
    }

    //CompleteHelp

    /// <summary>
    /// show anim
    /// </summary>
    public void getCompleteHelpAchivemnet()
    {
        // Each one-off achievement first checks GameData.achivements, so the pop-up appears only
        // the first time it is earned.
        if (!GameData.achivements[(int)ACHIVMENT_TYPE.CompleteHelp])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.CompleteHelp);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.CompleteHelp);
        }

    }

    //FirstScore

    /// <summary>
    /// show anim
    /// </summary>
    public void getFirstScoreAchivemnet()
    {
        if (!GameData.achivements[(int)ACHIVMENT_TYPE.FirstScore])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.FirstScore);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.FirstScore);
        }

    }

    //ColideGoalPostScore

    public void setColideGoalPost()
    {
        colideGoalPostScore = true;
    }

    /// <summary>
    /// show anim
    /// </summary>
    public void getColideGoalPostScoreAchivemnet()
    {
        // colideGoalPostScore is set by setColideGoalPost during the shot and cleared before the
        // next one. ShowTotalScore calls this after a scoring shot, so the award needs both a post
        // hit and a score.
        if (colideGoalPostScore && !GameData.achivements[(int)ACHIVMENT_TYPE.ColideGoalPostScore])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.ColideGoalPostScore);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.ColideGoalPostScore);
        }
    }

    //ColidePeopleScore

    public void setColidePeople()
    {
        colidePeopleScore = true;
    }

    /// <summary>
    /// show anim
    /// </summary>
    public void getColidePeopleScoreAchivemnet()
    {
        // Same pattern as the post check, driven by setColidePeople.
        if (colidePeopleScore && !GameData.achivements[(int)ACHIVMENT_TYPE.ColidePeopleScore])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.ColidePeopleScore);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.ColidePeopleScore);
        }
    }

    //ContinueTargetCenter

    /// <summary>
    /// show anim
    /// </summary>
    public void continueTargetCenterAchivemnet()
    {
        // The centre-hit streak only counts in the target, timed and tournament modes; in other
        // modes the counter stays where it is.
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP || GameMode.GetGameMode() == GameMode.Mode.MODE_TIME || GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            continueTargetCenter++;
            // The first branch runs whenever the three-hit award is still missing, so the ten-hit
            // branch is only reached once the three-hit award is held. With it held, the tenth
            // centre hit in a row awards the second.
            if (continueTargetCenter >= 3 && !GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeTargetCenter])
            {
                GameData.obtainAchivement((int)ACHIVMENT_TYPE.ContinueThreeTargetCenter);
                playGetAchivemnetAnimation(ACHIVMENT_TYPE.ContinueThreeTargetCenter);
            }
            else if (continueTargetCenter >= 10 && !GameData.achivements[(int)ACHIVMENT_TYPE.ContinueTenTargetCenter])
            {
                GameData.obtainAchivement((int)ACHIVMENT_TYPE.ContinueTenTargetCenter);
                playGetAchivemnetAnimation(ACHIVMENT_TYPE.ContinueTenTargetCenter);
            }
        }
    }

    public void setcontinueTargetCenteZero()
    {
        continueTargetCenter = 0;
    }

    //ContinueScore

    /// <summary>
    /// show anim
    /// </summary>
    public void continueScoreAchivemnet()
    {
        // Counts in every mode that calls it. A MISS result ends the streak through
        // setcontinueScoreZero. As with the centre streak, the ten-goal award is checked only once
        // the three-goal award is held.
        continueScore++;
        if (continueScore >= 3 && !GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeScore])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.ContinueThreeScore);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.ContinueThreeScore);
        }
        else if (continueScore >= 10 && !GameData.achivements[(int)ACHIVMENT_TYPE.ContinueTenScore])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.ContinueTenScore);
           playGetAchivemnetAnimation(ACHIVMENT_TYPE.ContinueTenScore);
        }
    }

    public void setcontinueScoreZero()
    {
        continueScore = 0;
    }

    //ContinueThreeMiss

    /// <summary>
    /// show anim
    /// </summary>
    public void continueThreeMissAchivemnet()
    {
        // Adds to the miss streak only in the target, timed and tournament modes. GOAL and GREAT
        // results clear it in PlayResultAnim.
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP || GameMode.GetGameMode() == GameMode.Mode.MODE_TIME || GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            continueThreeMiss++;
            if (continueThreeMiss >= 3 && !GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeMiss])
            {
                GameData.obtainAchivement((int)ACHIVMENT_TYPE.ContinueThreeMiss);
                playGetAchivemnetAnimation(ACHIVMENT_TYPE.ContinueThreeMiss);
            }
        }
    }

    public void setContinueMissZero()
    {
        continueThreeMiss = 0;
    }

    //ContinueThreeShotEdgeArea

    /// <summary>
    /// show anim
    /// </summary>
    public void continueThreeShotEdgeAreaAchivemnet()
    {
        // The counter goes up in every mode, but the award is only checked in the target, timed
        // and tournament modes. SetBallInDoorAreaScore type 0 and MISS results clear it.
        continueThreeShotEdgeArea++;
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP || GameMode.GetGameMode() == GameMode.Mode.MODE_TIME || GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            if (continueThreeShotEdgeArea >= 3 && !GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeShotEdgeArea])
            {
                GameData.obtainAchivement((int)ACHIVMENT_TYPE.ContinueThreeShotEdgeArea);
                playGetAchivemnetAnimation(ACHIVMENT_TYPE.ContinueThreeShotEdgeArea);
            }
        }
    }

    public void setcontinueThreeShotEdgeAreaZero()
    {
        continueThreeShotEdgeArea = 0;
    }

    //ContinueThreeProp

    /// <summary>
    /// show anim
    /// </summary>
    public void continueThreePropAchivemnet()
    {
        // Counts item hits in a row in any mode that calls it, and awards the achievement at
        // three; setContinueThreePropZero ends the streak.
        continueThreeProp++;
        if (continueThreeProp >= 3 && !GameData.achivements[(int)ACHIVMENT_TYPE.ContinueThreeProp])
        {

            GameData.obtainAchivement((int)ACHIVMENT_TYPE.ContinueThreeProp);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.ContinueThreeProp);
        }
    }

    public void setContinueThreePropZero()
    {
        continueThreeProp = 0;
    }

    //TargetReachLevel

    /// <summary>
    /// show anim
    /// </summary>
    public void targetReachLevelAchivemnet()
    {
        // Uses the level already raised by CalGameOver. Each higher branch is reached only when
        // the lower awards are already held, so one call grants at most one level award.
        if (level >= 10 && !GameData.achivements[(int)ACHIVMENT_TYPE.TargetReachTenLevel])
        {

            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TargetReachTenLevel);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TargetReachTenLevel);
        }
        else if (level >= 20 && !GameData.achivements[(int)ACHIVMENT_TYPE.TargetReachTwentyLevel])
        {

            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TargetReachTwentyLevel);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TargetReachTwentyLevel);
        }
        else if (level >= 30 && !GameData.achivements[(int)ACHIVMENT_TYPE.TargetReachThirtyLevel])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TargetReachThirtyLevel);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TargetReachThirtyLevel);
        }
    }

    //TargetOneShotReachScore
    public void targetOneShotReachScoreAchivemnet(int temp_score)
    {
        // Only target mode counts. A single shot of 2500 or more gets the second award only if the
        // first (1500) is already held; otherwise the first is granted on this call.
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            if (temp_score >= 1500 && !GameData.achivements[(int)ACHIVMENT_TYPE.TargetOneShotReach_1000])
            {
                GameData.obtainAchivement((int)ACHIVMENT_TYPE.TargetOneShotReach_1000);
                playGetAchivemnetAnimation(ACHIVMENT_TYPE.TargetOneShotReach_1000);
            }
            else if (temp_score >= 2500 && !GameData.achivements[(int)ACHIVMENT_TYPE.TargetOneShotReach_2000])
            {
                GameData.obtainAchivement((int)ACHIVMENT_TYPE.TargetOneShotReach_2000);
                playGetAchivemnetAnimation(ACHIVMENT_TYPE.TargetOneShotReach_2000);
            }
        }
    }

    //TimeReachThirtyScore
    public void timeReachThirtySocreAchivemnet()
    {
        // Counts scoring shots in the timed mode during one game (resetAchivemnet zeroes it) and
        // awards at 30.
        timeReachThirtyBall++;
        if (timeReachThirtyBall >= 30 && !GameData.achivements[(int)ACHIVMENT_TYPE.TimeReachThirtyBall])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TimeReachThirtyBall);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TimeReachThirtyBall);
        }
    }

    //TimeNotColideGoalPost
    public void timeNotColideGoalPostAchivemnet()
    {
        // The flag starts true each game and is cleared by setTimeNotColideGoalPost. The check
        // only passes in MODE_TIME and only while no post hit has been recorded in the game.
        if (timeNotColideGoalPost && !GameData.achivements[(int)ACHIVMENT_TYPE.TimeNotColideGoalPost] && GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TimeNotColideGoalPost);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TimeNotColideGoalPost);
        }
    }

    public void setTimeNotColideGoalPost()
    {
        timeNotColideGoalPost = false;
    }

    //TimeEveryGoal
    public void timeEveryGoalAchivemnet()
    {
    }

    public void setTimeEveryGoal()
    {
    }

    //TimeAddTimes
    public void timeAddtimesAchivemnet(int time)
    {
        // Adds up the bonus seconds for the game. Gaining 5, 5, 10 and 10 reaches 30 and awards
        // the first; the 60-second award is checked only once the 30-second one is held.
        timeAddTime += time;
        if (timeAddTime >= 30 && !GameData.achivements[(int)ACHIVMENT_TYPE.TimeAddTime30s])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TimeAddTime30s);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TimeAddTime30s);
        }
        else if (timeAddTime >= 60 && !GameData.achivements[(int)ACHIVMENT_TYPE.TimeAddTime60s])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TimeAddTime60s);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TimeAddTime60s);
        }
    }

    //PraticeAccum500

    /// <summary>
    /// show anim
    /// </summary>
    public void praticeAccum500Achivemnet()
    {
        // Lifetime practice shot count, increased from ShowTotalFlicks in MODE_PRACTICE. It is
        // only saved when saveAchivementData runs.
        praticeAccum500++;
        if (praticeAccum500 >= 500 && !GameData.achivements[(int)ACHIVMENT_TYPE.PraticeAccum500])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.PraticeAccum500);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.PraticeAccum500);
        }
    }

    //PropAccum100
    /// <summary>
    /// show anim
    /// </summary>
    public void propAccum100Achivemnet()
    {
        // Lifetime count of collected items; awards at 100.
        propAccum100++;
        if (propAccum100 >= 100 && !GameData.achivements[(int)ACHIVMENT_TYPE.PropAccum100])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.PropAccum100);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.PropAccum100);
        }
    }

    //FiveHundredBallSocre
    /// <summary>
    /// show anim
    /// </summary>
    public void fiveHundredBallSocreAchivemnet()
    {
        // Lifetime count, increased by each ShowTotalScore call in the target, timed and
        // tournament modes; awards at 500.
        fiveHundredBallSocre++;
        if (fiveHundredBallSocre >= 500 && !GameData.achivements[(int)ACHIVMENT_TYPE.FiveHundredBallSocre])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.FiveHundredBallSocre);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.FiveHundredBallSocre);
        }

    }

    //OneThousandBall
    /// <summary>
    /// show anim
    /// </summary>
    public void oneThousandBallAchivemnet()
    {
        // Lifetime count of kicks outside practice, increased by ShowTotalFlicks; awards at 1000.
        oneThousandBall++;
        if (oneThousandBall >= 1000 && !GameData.achivements[(int)ACHIVMENT_TYPE.OneThousandBall])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.OneThousandBall);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.OneThousandBall);
        }
    }

    /// <summary>
    /// Despite the parameter name, the value sets the number of points needed to win a two-player
    /// game.
    /// </summary>
    public void setTwoPlayerMode(int score) {
        twoPlayerCurrentMode = score;
    }

    /// <summary>
    /// 获得定墙应该处于的位置
    /// </summary>
    /// <returns></returns>
    public float getStartPosition()
    {
        float value;
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            // Tournament matches move the result 2 units per match index: match 3 gives -38 + 6 =
            // -32.
            value = KEEPER_START_POSITION + currentTournament * 2;
        }
        else
        {
            // Other modes move it 0.5 per level: level 8 gives -34.
            value = KEEPER_START_POSITION + level * 0.5f;
        }
        // Capped at -28. Level 20 reaches the cap exactly, and level 30 (which would give -23) is
        // held at -28.
        return value > KEEPER_START_POSITION + 10 ? KEEPER_START_POSITION + 10 : value;
    }

    /// <summary>
    /// 设置关卡空间类型分数
    /// </summary>
    /// <param name="type"></param>
    public void SetPropTypeScore(DataManger.PropMoveType type)
    {
        // Faster and splash movements earn more: STANDSTILL 0, slow horizontal 50, slow splash and
        // medium horizontal 100, medium splash and fast horizontal 150, fast splash 200.
        switch (type)
        {
            case PropMoveType.STANDSTILL:
                prop_type_score = 0;
                break;
            case PropMoveType.SLOW_HORIZONTAL:
                prop_type_score = 50;
                break;
            case PropMoveType.SLOW_SPLASH:
                prop_type_score = 100;
                break;
            case PropMoveType.MEDIAN_HORIZONTAL:
                prop_type_score = 100;
                break;
            case PropMoveType.MEDIAN_SPLASH:
                prop_type_score = 150;
                break;
            case PropMoveType.FAST_HORIZONTAL:
                prop_type_score = 150;
                break;
            case PropMoveType.FAST_SPLASH:
                prop_type_score = 200;
                break;
            default:
                prop_type_score = 0;
                break;
        }
    }

    /// <summary>
    /// 设置门面区域得分
    /// </summary>
    public void SetBallInDoorAreaScore(int type)
    {
        // Type 0 scores 50 and ends the streak counted by continueThreeShotEdgeAreaAchivemnet.
        // Type 1 scores 100, adds 1 two-player point and extends that streak. Any other type
        // leaves the 100 set by initAddSocre.
        if (type == 0)
        {
            door_area_score = 50;
            setcontinueThreeShotEdgeAreaZero();
        }
        else if (type == 1)
        {
            door_area_score = 100;
            two_player_temp_score++;
            continueThreeShotEdgeAreaAchivemnet();
        }
    }
    
    /// <summary>
    /// 获得奖励时间
    /// </summary>
    public void AddTheTime()
    {
        // Passes on only a positive total, so a shot without bonus seconds leaves the clock and
        // the time achievements alone.
        if (time > 0)
        {
            // Looks up the GUI manager on every call, so an object named GUI_Manger carrying
            // GameScreenManger must exist.
            GameScreenManger GUI_Manger = GameObject.Find("GUI_Manger").GetComponent<GameScreenManger>();
            GUI_Manger.AddTime(time);
            timeAddtimesAchivemnet(time);
        }
    }

    public bool isPlayGamePoint()
    {

        // Checked only after an even number of shots, when both players have had the same number
        // of turns.
        if (currentFlick % 2 == 0)
        {
            if (Mathf.Abs(theCurrentPlayerOne - theCurrenyPlayerTwo) > 0) {
                // Game point means the scores differ and one player is above the winning total
                // minus 2. With a target of 5, a 4-3 score qualifies and 3-2 does not.
                if (theCurrentPlayerOne > twoPlayerCurrentMode - 2 || theCurrenyPlayerTwo > twoPlayerCurrentMode - 2)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 穿门墙次数
    /// </summary>
    /// <param name="num"></param>
    public void SetDefenderNumScore(int num)
    {
        // 50 points for each defender passed: 3 gives 150.
        defender_numer_score = num * 50;
    }

    /// <summary>
    /// 碰点球区域得分
    /// </summary>
    /// <param name="type"></param>
    public void SetPropArea(int type)
    {
        // Area 0 gives 100 points and 2 two-player points. Area 1 gives 300, 3 points and 2
        // seconds. Area 2 gives 500, 4 points and 3 seconds, plus 100 for each kick in the current
        // run beyond the first.
        switch (type)
        {
            case 0:
                prop_area_score = 100;
                two_player_temp_score+= 2;
                break;
            case 1:
                prop_area_score = 300;
                two_player_temp_score += 3;
                time += 2;
                break;
            case 2:
                prop_area_score = 500;
                two_player_temp_score += 4;
                // With continue_kicks_score at 3 this adds 200, making the area worth 700.
                prop_area_score += 100 * (continue_kicks_score - 1);
                time += 3;
                break;
            default:
                prop_area_score = 0;
                break;
        }
    }

    /// <summary>
    /// 设置连续得分倍数
    /// </summary>
    public void AddContinueKicks(){
        // Extends the run that SetPropArea rewards; ResetContinueKicks and a MISS result put it
        // back to 1.
        continue_kicks_score++;
    }

    public void ResetContinueKicks() {
        continue_kicks_score = 1;
    }

    /// <summary>
    /// 设置站点类型分数
    /// </summary>
    /// <param name="type"></param>
    public void SetStartScore(int type)
    {
        // Also stored as index, which getOffsetPeopleWall uses to look up positionX, so type needs
        // to be 0..5.
        index = type;
        switch (type)
        {
            case 0:
            case 5:
                // Spots 0 and 5 earn 150 and spots 1 and 4 earn 100; spots 2 and 3, like any other
                // value, earn nothing.
                start_point_type_score = 150;
                break;
            case 1:
            case 4:
                start_point_type_score = 100;
                break;
            default:
                start_point_type_score = 0;
                break;
        }
    }

    public float getOffsetPeopleWall()
    {
        // -1 is the value initAddSocre sets before a spot is chosen.
        if (index == -1)
        {
            return 0f;
        }
        return positionX[index] * 0.5f;
    }

    public void SetLevel(int theLevel)
    {
        level = theLevel;
    }

    public int GetLevel()
    {
        return level;
    }

    private void GenerationAdjustSlideAnim(float start, float end)
    {

        // Rebuilds the SlideAnim clip so the bar's width moves from start to end over half a
        // second, then sets the final width directly. The bar ends at the target even if the
        // animation does not play, and the next call starts from that width.
        Rect rect = gui_Prop_Bar_Slide.guiTexture.pixelInset;
        AnimationState state = gui_Prop_Bar_Slide.animation["SlideAnim"];
        // The curve drives the m_PixelInset.width property of the GUITexture on this object. It
        // has keys at 0 s (start) and 0.5 s (end).
        state.clip.SetCurve("", typeof(GUITexture), "m_PixelInset.width", new AnimationCurve(new Keyframe(0f, start), new Keyframe(0.5f, end)));
        // x and y are set to 0 and the height is kept, so the bar grows from its left edge.
        gui_Prop_Bar_Slide.guiTexture.pixelInset = new Rect(0.0f, 0.0f, end, rect.height);
    }

    /// <summary>
    /// 调整滑动条
    /// </summary>
    /// <param name="value"></param>
    public void AdjustSlideBar(float value)
    {
        // The bar's full width is the width of the back texture; the slide width is scaled from
        // it.
        Rect back_rect = gui_Prop_Bar_Back.guiTexture.pixelInset;
        Rect fore_rect = gui_Prop_Bar_Slide.guiTexture.pixelInset;

        // Clamped to 0..1, so energy above full (such as after an ADD_BLOOD item) shows a full
        // bar, and negative energy shows an empty one.
        if (value < 0)
        {
            value = 0;
        }else if (value > 1)
        {
            value = 1;
        }

        // A ratio of 0.45 on a back bar 200 pixels wide gives a target width of 90.
        float width = value * back_rect.width;

        GenerationAdjustSlideAnim(fore_rect.width, width);
        gui_Prop_Bar_Slide.animation.Play();
    }

    /// <summary>
    /// 显示之前选中模式的最高记录
    /// </summary>
    /// <param name="score"></param>
    public void ShowBestScore(int score)
    {
        // The target and timed modes show the score passed in. The tournament mode ignores it and
        // shows the saved record for the current match. Other modes change nothing.
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP
            || GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            gui_Time_High_Num.GetComponent<ShowNum>().show(score, -1, UIUtil.NumberAlignment.Right);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT) {
            gui_Time_High_Num.GetComponent<ShowNum>().show(GameData.readTournamnet(currentTournament), -1, UIUtil.NumberAlignment.Right);
        }
    }

    public void SetFlagIsGoal(bool enable)
    {
        isGoal = enable;
    }

    public bool getFlagIsGoal()
    {
        return isGoal;
    }

    public int GetSocre()
    {
        return theCurrentScore;
    }

    public void AddCurrentInGoalCountFlick()
    {
        currentInGoalFlick++;
    }

    public void setAlreadyTestTargetsExec()
    {
        isAlreadyTestTargetsExec = true;
    }
    public bool getAlreadyTestTargetsExec()
    {
        return isAlreadyTestTargetsExec;
    }

    public void SetCurrentPlayAnimationId(int id)
    {
        current_play_anmination_id = id;
    }
    public int GetCurrentPlayAnimationId()
    {
        return current_play_anmination_id;
    }

    /// <summary>
    /// Applies an item at once. Score multipliers and time last until the next initAddSocre, and
    /// the defender flag lasts until isGetDefenderProp reads it.
    /// </summary>
    public void SetAddScoreProp(DataManger.AddScorePropType type)
    {
        switch (type)
        {
            case AddScorePropType.ADD_TIME:
                time += 5;
                break;
            case AddScorePropType.DOUBLE_SCORE:
                multiple_score = 2;
                break;
            case AddScorePropType.TREBLE_SCORE:
                multiple_score = 3;
                break;
            case AddScorePropType.ADD_BLOOD:
                // Energy is not capped here: 900 becomes 1100, and the bar clamps the ratio to 1.
                // The cap at prop_start_value is only applied when CalScore adds goal energy.
                current_value += 200;
                AdjustSlideBar(current_value / prop_start_value);
                break;
            case AddScorePropType.ERASURE_DEFENDER:
                isGetEraseDefenderProp = true;
                break;
            default:
                break;
        }
    }

    public bool isGetDefenderProp()
    {
        // Returns the flag and clears it, so each collected item reports true to one caller only.
        bool temp = isGetEraseDefenderProp;
        isGetEraseDefenderProp = false;
        return temp;
    }

    /// <summary>
    /// 在每一次射门前初始化将要累加的分数
    /// </summary>
    public void initAddSocre()
    {
        // Clears the score parts and per-shot flags so the next CalScore sees only what the coming
        // shot sets. door_area_score goes back to its default of 100, not 0.
        two_player_temp_score = 1;
        prop_type_score = 0;
        prop_area_score = 0;
        defender_numer_score = 0;
        door_area_score = 100;
        start_point_type_score = 0;
        level_score = 0;
        multiple_score = 1;
        isGoal = false;
        isGetGoalResult = false;
        isPlayMissAnimationFlag = false;
        isAlreadyTestTargetsExec = false;
        // -1 marks no starting spot yet, so getOffsetPeopleWall returns 0 until SetStartScore
        // runs.
        index = -1;
        playType = DataManger.KicksResult.GOAL;

        // Stops and moves aside the result and score pop-ups left over from the previous shot.
        StopResultAnim();
	
	    time = 0;

        // Clears the post and person hit flags for the new shot, then redraws the level number in
        // target mode.
        initAchivemnet();
        AddTheLevel();
    }

    public void Reset()
    {
        // Starts a new game: clears the shot and goal counters, both tallies and the total, sets
        // level back to 1 and refills the energy. currentTournament and twoPlayerCurrentMode are
        // kept and must be set by the caller.
        propCountFlick = 10;
        praticeCountFlick = 0;
        currentFlick = 0;
        currentInGoalFlick = 0;
        theCurrentScore = 0;
        theCurrentPlayerOne = 0;
        theCurrenyPlayerTwo = 0;
        level = 1;
        isGetEraseDefenderProp = false;
        current_value = prop_start_value;

        currentLevelScore = 0;
        currentLevelPreviousScore = 0;

        isPlayNewRecordAnim = false;
        isPlayUnblockAnim = false;
        isShowLevel = false;

        // initAddSocre resets the per-shot state and resetAchivemnet the per-game streaks. The
        // lifetime totals are kept.
        initAddSocre();
        resetAchivemnet();
        continue_kicks_score = 1;

        // Redraws the GUI for the current mode only: bar, level and score for target, goals/shots
        // for practice, score for timed, both tallies for two-player, and score plus remaining
        // shots for tournament.
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            AdjustSlideBar(1f);
            SetLevelNum(level);
            gui_Score_Num.GetComponent<ShowNum>().show(theCurrentScore, -1, UIUtil.NumberAlignment.Left);
            gui_Show_Level_Anim.animation.Stop();
            gui_Show_Level_Anim.transform.position = new Vector3(0,-15.0f,0);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE)
        {
            string recordText = currentInGoalFlick + "/" + currentFlick;
            gui_Pratice_Record.GetComponent<ShowNum>().show(recordText, -1, UIUtil.NumberAlignment.Middle);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            gui_Score_Num.GetComponent<ShowNum>().show(theCurrentScore, -1, UIUtil.NumberAlignment.Left);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER)
        {
            ShowPlayerScore();
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT) {
            gui_Score_Num.GetComponent<ShowNum>().show(theCurrentScore, -1, UIUtil.NumberAlignment.Left);
            gui_Remain_Shots_Num.GetComponent<ShowNum>().show(tournament[currentTournament], -1, UIUtil.NumberAlignment.Left);
        }
    }

    public void ShowPlayerScore()
    {
        // Player one's tally is aligned left and player two's right.
        gui_Player_One_score.GetComponent<ShowNum>().show(theCurrentPlayerOne,-1,UIUtil.NumberAlignment.Left);
        gui_Player_Two_score.GetComponent<ShowNum>().show(theCurrenyPlayerTwo, -1, UIUtil.NumberAlignment.Right);
    }

    /// <summary>
    /// 根据球的入门状态计算出得到的分数
    /// </summary>
    private void CalScore()
    {
        // temp_score is zeroed first, so a shot that did not score shows 0 and adds nothing.
        temp_score = 0;
        if (isGoal)
        {
            // Example: fast splash 200 + spot 150 + area 2 with a three-kick run 700 + two
            // defenders 100 + door 100 = 1250. A DOUBLE_SCORE item makes that 2500.
            temp_score = prop_type_score + start_point_type_score + prop_area_score + defender_numer_score + door_area_score;
            temp_score *= multiple_score;
            // The two-player points get the same multiplier: 6 points with a TREBLE_SCORE item
            // become 18.
            two_player_temp_score *= multiple_score;
            if (level > 15) {
                // Goals refill a tenth of the shot score, or 8% above level 15. A 1250-point shot
                // at level 10 adds 125 energy, capped at the full 1000 on the next lines.
                current_value += temp_score * 0.08f;
            }
            else {
                current_value += temp_score * 0.1f;
            }
            if (current_value > prop_start_value)
            {
                current_value = prop_start_value;
            }  
            theCurrentScore += temp_score;

            targetOneShotReachScoreAchivemnet(temp_score);
            // ShowTotalFlicks has already counted this kick, so an odd count (first, third...)
            // credits player one and an even count credits player two.
            if (currentFlick % 2 == 0)
            {
                theCurrenyPlayerTwo += two_player_temp_score;
            }
            else
            {
                theCurrentPlayerOne += two_player_temp_score;
            }
        }
    }

    public void SetPlayAnimType(DataManger.KicksResult type)
    {
        playType = type;
    }

    /// <summary>
    /// 播放球的结果动画
    /// </summary>
    public void PlayResultAnim()
    {
        // Plays whatever was last stored by SetPlayAnimType, or GOAL if nothing was stored since
        // initAddSocre.
        PlayResultAnim(playType);
    }

    public bool GetGoalResult()
    {
        return isGetGoalResult;
    }
    public void SetGoalResult()
    {
        isGetGoalResult = true;
    }

    public bool isPlayMissAnimation()
    {
        return isPlayMissAnimationFlag;
    }

    public void setPlayMissAnimation()
    {
        isPlayMissAnimationFlag = true;
    }

    public void PlayResultAnim(DataManger.KicksResult type)
    {
        // While a result clip is still playing the call returns at once. That also skips the
        // streak and energy updates in the MISS branch.
        if (gui_PlayResultAnimation.animation.isPlaying)
        {
            return;
        }
        // 需要重新Loadtexture所以没有使用GUIUtil里提供的方法
        switch (type)
        {
            // Each result loads its own texture from Resources and sets a base size, scaled by the
            // screen scale factor, before playing the shared clip.
            case DataManger.KicksResult.GOAL:
                gui_PlayResultAnimation.guiTexture.texture = Resources.Load("Result/goal2") as Texture2D;
                gui_PlayResultAnimation.guiTexture.pixelInset = new Rect(0, 0, 226f * MyGlobalDefine.screenScale.x, 50f * MyGlobalDefine.screenScale.y);
                gui_PlayResultAnimation.animation.Play("ResultAnmination1");
                // Any GOAL or GREAT result ends the miss streak.
                setContinueMissZero();
                break;
            case DataManger.KicksResult.GREAT:
                gui_PlayResultAnimation.guiTexture.texture = Resources.Load("Result/great2") as Texture2D;
                gui_PlayResultAnimation.guiTexture.pixelInset = new Rect(0, 0, 264f * MyGlobalDefine.screenScale.x, 50f * MyGlobalDefine.screenScale.y);
                gui_PlayResultAnimation.animation.Play("ResultAnmination1");
                setContinueMissZero();
                break;
            case DataManger.KicksResult.MISS:
                // A miss ends the kick run, the centre, edge and goal streaks, adds to the miss
                // streak, and in target mode drains energy through NotGoalSubValue.
                AudioController.playSound(AUDIO_NAME.Miss);
                gui_PlayResultAnimation.guiTexture.texture = Resources.Load("Result/miss2") as Texture2D;
                gui_PlayResultAnimation.guiTexture.pixelInset = new Rect(0, 0, 214f * MyGlobalDefine.screenScale.x, 50f * MyGlobalDefine.screenScale.y);
                gui_PlayResultAnimation.animation.Play("ResultAnmination1");
                ResetContinueKicks();
                setcontinueTargetCenteZero();
                setcontinueThreeShotEdgeAreaZero();
                setcontinueScoreZero();
                continueThreeMissAchivemnet();
                NotGoalSubValue();
                setTimeEveryGoal();
                break;
            default:
                break;
        }
    }

    public void SetLevelNum(int level)
    {
        gui_LevelNum.GetComponent<ShowNum>().show(level, -1, UIUtil.NumberAlignment.Left);
    }

    /// <summary>
    /// 停止动画播放
    /// </summary>
    public void StopResultAnim()
    {
        // Stops every result and score pop-up and moves each to a fixed negative y, so nothing
        // from the last shot stays showing.
        gui_PlayResultAnimation.animation.Stop();
        gui_PlayResultAnimation.transform.position = new Vector3(0, -10f, 0);
        gui_New_Score_Anim.animation.Stop();
        gui_New_Score_Anim.transform.position = new Vector3(0, -10f, 0);
        gui_Show_Score_Anim.animation.Stop();
        gui_Show_Score_Anim.transform.position = new Vector3(0, -20f, 0);
        gui_Show_Two_Player_Anim.animation.Stop();
        gui_Show_Two_Player_Anim.transform.position = new Vector3(0, -20f, 0);
    }
    public int getCurrentFlick()
    {
        return currentFlick;
    }
    public void ShowTotalFlicks()
    {
        // Counts the kick before any mode work, so the remaining-shots label and CalGameOver see
        // the new count.
        currentFlick++;
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {

            // Each kick in target mode costs 50 energy: 1000 falls to 950 and the bar to 0.95.
            current_value -= prop_one_kick_value;
            AdjustSlideBar(current_value / prop_start_value);
            oneThousandBallAchivemnet();
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE)
        {
            praticeAccum500Achivemnet();
            string recordText = currentInGoalFlick + "/" + currentFlick;
            gui_Pratice_Record.GetComponent<ShowNum>().show(recordText, -1, UIUtil.NumberAlignment.Middle);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            oneThousandBallAchivemnet();
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT) {
            oneThousandBallAchivemnet();
            // Shows the shots left in the match: match 1 allows 6, so after the second kick it
            // shows 4.
            gui_Remain_Shots_Num.GetComponent<ShowNum>().show(tournament[currentTournament] - currentFlick, -1, UIUtil.NumberAlignment.Left);
        }
    }

    public void NotGoalSubValue() {
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            // Above MAX_LEVEL a miss always costs 200. Otherwise level 7 gives index (7 - 1) / 5 =
            // 1, costing 100, and level 14 gives index 2, costing 150.
            if (level > MAX_LEVEL)
            {
                current_value -= 200;
            }
            else
            {
                current_value -= NotHitSubValue[(level - 1) / 5];
            }
            AdjustSlideBar(current_value / prop_start_value);
        }
    }

    public void setTournamnetLevel(int levels) {
        currentTournament = levels;
    }

    public int getTournamnetLevel() {
        return currentTournament;
    }

    public void ShowTotalScore()
    {
        // Adds this shot into the total and the tallies first, so the record comparisons below see
        // the new total.
        CalScore();

        // Best saved score for the current mode. The tournament branch replaces it with the saved
        // record for the current match.
        int bestSocre = GameData.getScore((int)GameMode.GetGameMode(), 0);

        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            AdjustSlideBar(current_value / prop_start_value);

            getFirstScoreAchivemnet();
            getColideGoalPostScoreAchivemnet();
            getColidePeopleScoreAchivemnet();
            continueScoreAchivemnet();
            fiveHundredBallSocreAchivemnet();

            // The new-record animation plays only when a record already exists (non-zero), is
            // beaten, and has not been announced in this game. That branch redraws the score and
            // best labels at once.
            if (theCurrentScore > bestSocre && bestSocre != 0 && !isPlayNewRecordAnim)
            {
                gui_New_Score_Anim.animation.Play();
                isPlayNewRecordAnim = true;
                AddtheScore();
                AddtheHightScore();
            }
            else
            {
                // Without a new record the shot's own score floats up, using clip 1 in target
                // mode.
                PlayShowScoreAnim(1);
            }
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE)
        {
            string recordText = currentInGoalFlick + "/" + currentFlick;
            gui_Pratice_Record.GetComponent<ShowNum>().show(recordText, -1, UIUtil.NumberAlignment.Middle);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            getFirstScoreAchivemnet();
            getColideGoalPostScoreAchivemnet();
            getColidePeopleScoreAchivemnet();
            continueScoreAchivemnet();
            timeReachThirtySocreAchivemnet();
            fiveHundredBallSocreAchivemnet();
            if (theCurrentScore > bestSocre && bestSocre != 0 && !isPlayNewRecordAnim)
            {
                gui_New_Score_Anim.animation.Play();
                isPlayNewRecordAnim = true;
                AddtheScore();
                AddtheHightScore();
            }
            else
            {
                PlayShowScoreAnim(0);
            }
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER)
        {
            // Plays the clip for the player just credited, chosen by the parity of the kick count.
            PlayTwoPlayerScoreAnimation(currentFlick % 2);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            getFirstScoreAchivemnet();
            getColideGoalPostScoreAchivemnet();
            getColidePeopleScoreAchivemnet();
            continueScoreAchivemnet();
            fiveHundredBallSocreAchivemnet();
            bestSocre = GameData.readTournamnet(currentTournament);
            if (theCurrentScore > bestSocre && bestSocre != 0 && !isPlayNewRecordAnim)
            {
                gui_New_Score_Anim.animation.Play();
                isPlayNewRecordAnim = true;
                AddtheScore();
                AddtheTournamentHightScore();
            }
            else
            {
                PlayShowScoreAnim(0);
            }

            // Reaching the unlock score for the current match queues the unlock pop-up once per
            // game and checks whether every earlier match is now unlocked.
            if (theCurrentScore >= unlocksValue[currentTournament] && !isPlayUnblockAnim) {
                playGetAchivemnetAnimation(ACHIVMENT_TYPE.TipsUnlock);
                getCompleteCareerAchivemnet();
                isPlayUnblockAnim = true;
            }
        }
    }

    public void getCompleteCareerAchivemnet() {
        // Checks saved records for matches 0 through length minus 2 against unlocksValue. With six
        // matches, records of at least 2000, 2500, 3500, 4000 and 6000 are needed.
        int tournamentLength = tournament.GetLength(0);
        int i = 1;
        for (; i < tournamentLength; i++) {
            if (GameData.readTournamnet(i-1) < unlocksValue[i-1]) {
                break;
            }
        }

        // i only reaches the length when the loop never breaks, that is when every checked match
        // met its score.
        if (i >= tournamentLength && !GameData.achivements[(int)ACHIVMENT_TYPE.CompleteCareer])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.CompleteCareer);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.CompleteCareer);
        }
    }

    public void getTopAwardsAchivemnet()
    {
        // Unlike the career check, all six saved records are tested, each against unlockAceValue.
        int tournamentLength = tournament.GetLength(0);
        int i = 0;
        for (; i < tournamentLength; i++)
        {
            if (GameData.readTournamnet(i) < unlockAceValue[i])
            {
                break;
            }
        }

        if (i >= tournamentLength && !GameData.achivements[(int)ACHIVMENT_TYPE.TopAwards])
        {
            GameData.obtainAchivement((int)ACHIVMENT_TYPE.TopAwards);
            playGetAchivemnetAnimation(ACHIVMENT_TYPE.TopAwards);
        }
    }

    public int GetPlayerOneScore()
    {
        return theCurrentPlayerOne;
    }

    public int GetPlayerTwoScore()
    {
        return theCurrenyPlayerTwo;
    }

    public int getWhoWin()
    {
        // 0 only when player one is strictly ahead; a tie returns 1.
        return (theCurrentPlayerOne > theCurrenyPlayerTwo ? 0 : 1);
    }

    public void AddtheScore()
    {
        gui_Score_Num.GetComponent<ShowNum>().show(theCurrentScore, -1, UIUtil.NumberAlignment.Left);
    }

    public void AddtheHightScore()
    {
        int bestScore = GameData.getScore((int)GameMode.GetGameMode(), 0);
        // Shows whichever is higher, the saved best or the current total, so a best being beaten
        // rises live with the score.
        gui_Time_High_Num.GetComponent<ShowNum>().show(bestScore > theCurrentScore ? bestScore : theCurrentScore, -1, UIUtil.NumberAlignment.Right);
    }

    public void AddtheTournamentHightScore()
    {
        int bestScore = GameData.readTournamnet(currentTournament);
        gui_Time_High_Num.GetComponent<ShowNum>().show(bestScore > theCurrentScore ? bestScore : theCurrentScore, -1, UIUtil.NumberAlignment.Right);
    }

    public void AddTheLevel()
    {
        // Only the target mode shows a level number.
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            SetLevelNum(level);
        }
    }

    private void PlayShowScoreAnim(int type)
    {
        // Splits the shot score into decimal digits, one texture per slot from
        // "gamescore/<digit>". 1250 fills all four slots, and 300 fills three and clears the
        // fourth. Only the first four digits of a larger score would be drawn.
        string inputString = temp_score.ToString();
        gui_Show_Score_Anim.SetActiveRecursively(true);
       
        // Slots past the last digit are cleared to null so digits from an earlier, longer score do
        // not remain.
        for (int i = 0; i < 4; i++)
        {
            
            if (inputString.Length > i)
            {
                gui_Show_Score_Anim_x[i].guiTexture.texture = Resources.Load("gamescore/"+inputString[i]) as Texture2D;
            }
            else
            {
                gui_Show_Score_Anim_x[i].guiTexture.texture = null;
            }
        }
        gui_Show_Score_Anim.animation.Play(animName[type]);
    }

    private void PlayTwoPlayerScoreAnimation(int type)
    {
        // Same digit method with three slots, enough for two-player points up to 999.
        string inputString = two_player_temp_score.ToString();
        gui_Show_Two_Player_Anim.SetActiveRecursively(true);

        for (int i = 0; i < 3; i++)
        {

            if (inputString.Length > i)
            {
                gui_Show_Two_Player_Anim_x[i].guiTexture.texture = Resources.Load("gamescore/" + inputString[i]) as Texture2D;
            }
            else
            {
                gui_Show_Two_Player_Anim_x[i].guiTexture.texture = null;
            }
        }
        gui_Show_Two_Player_Anim.animation.Play(twoPlayerAnimName[type]);
    }
    public void PlayShowLevelAnim()
    {
        // Three slots, so levels up to 999 draw fully.
        string inputString = level.ToString();
        gui_Show_Level_Anim.SetActiveRecursively(true);

        for (int i = 0; i < 3; i++)
        {

            if (inputString.Length > i)
            {
                gui_Show_Level_Anim_x[i].guiTexture.texture = Resources.Load("gamescore/" + inputString[i]) as Texture2D;
            }
            else
            {
                gui_Show_Level_Anim_x[i].guiTexture.texture = null;
            }
        }
        gui_Show_Level_Anim.animation.Play();
    }


    public bool getShowLevelStatus() {
        return isShowLevel;
    }

    public void setShowLevelStatus() {
        isShowLevel = false;
    }

    /// <summary>
    /// The number of items laid out on the goal at a level.
    /// </summary>
    public int getPropNum(int level) {
        // Levels above MAX_LEVEL reuse the last entry. Index 0 holds -1; Reset sets level to 1,
        // and CalGameOver only raises it.
        return propNum[level > MAX_LEVEL ? MAX_LEVEL : level];
    }

    public int getCurrentLevelShot() {
        // Shots needed to finish the level, with the same clamp; CalGameOver compares currentFlick
        // with it.
        return shotNum[level > MAX_LEVEL ? MAX_LEVEL : level];
    }

    public int getCurrentRemainEngery() {
        // Energy as a whole percentage. Any positive amount under 1% is shown as 1, so 5 energy
        // gives 1 rather than 0. Negative energy gives a negative value, with -50 giving -5.
        float value = current_value / prop_start_value;
        if (value < 0.01f && value > 0) {
            value = 0.01f;
        }
        value = 100 * value;
        return (int)value;
    }

    public int getCurrentLevelscore() {
        return currentLevelScore;
    }

    public void CalGameOver()
    {
        // The target mode first redraws the score and best, then picks one outcome: game over when
        // energy is gone, level-up when the level's shot count is reached, and otherwise the next
        // shot.
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            AddtheScore();
            AddtheHightScore();
            if (current_value <= 0)
            {
                // While the level animation plays, the call returns without changing state, so the
                // game-over state is only set by a later call.
                if (gui_Show_Level_Anim.animation.isPlaying) {
                    return;
                }
                GameState.setState(GameState.State.GAME_STAUS_GAME_RESULT);
            }
            else if (currentFlick == shotNum[level > MAX_LEVEL ? MAX_LEVEL : level])
            {
                // currentFlick restarts for the new level, and the level score is the gain since
                // the last level-up. With 3000 at the previous level-up and 4200 now,
                // currentLevelScore becomes 1200.
                currentFlick = 0;
                currentLevelScore = theCurrentScore - currentLevelPreviousScore;
                currentLevelPreviousScore = theCurrentScore;
                isShowLevel = true;
                level++;
                targetReachLevelAchivemnet();
                GameState.setState(GameState.State.GAME_STATUS_GAME_TARGET_LEVEL_SHOW);
            }
            else if (currentFlick < shotNum[level > MAX_LEVEL ? MAX_LEVEL : level])
            {
                // The shot count is below the target for the level, so the next shot is set up.
                GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
            }
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE)
        {
            GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            AddtheScore();
            AddtheHightScore();
            GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER) {
            ShowPlayerScore();
            // A two-player winner is only decided after an even number of kicks, when both have
            // had equal turns.
            if (currentFlick % 2 == 0)
            {
                // Someone must have reached the winning total and lead by at least two. With a
                // target of 5, 5-3 ends the game and 5-4 plays on.
                if (theCurrentPlayerOne > twoPlayerCurrentMode - 1 || theCurrenyPlayerTwo > twoPlayerCurrentMode - 1)
                {
                    if (theCurrentPlayerOne - theCurrenyPlayerTwo > 1)
                    {
                        GameState.setState(GameState.State.GAME_STAUS_GAME_RESULT);
                        return;
                    }
                    else if (theCurrenyPlayerTwo - theCurrentPlayerOne > 1)
                    {
                        GameState.setState(GameState.State.GAME_STAUS_GAME_RESULT);
                        return;
                    }
                }
            }
            // Every tenth kick in two-player mode raises level, which also moves getStartPosition.
            if (currentFlick % 10 == 0 && currentFlick != 0)
            {
                level++;
            }
            GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            AddtheScore();
            AddtheTournamentHightScore();
            // The match ends once the shots taken reach the match's allowance: match 0 ends after
            // the fifth kick.
            if (tournament[currentTournament] - currentFlick <= 0)
            {
                GameState.setState(GameState.State.GAME_STAUS_GAME_RESULT);
                return;
            }
            GameState.setState(GameState.State.GAME_STATUS_NEW_GAME);
        }
    }
}
