/*
 * Keeps the game's settings and records in static fields and mirrors them to PlayerPrefs under
 * keys built from a name prefix plus an index, such as "statistics_2" or "score_3_0". The read
 * methods copy stored values into the static fields. The set, obtain and insert methods change
 * only memory. The save methods write the fields back, and only some of them call Flush. Call init
 * before code relies on the fields, because until then they hold their field initializers. Most
 * flags are stored as ints, and a value reads as true only when it is exactly 1.
 */
using UnityEngine; 
using PlayerPrefs = PreviewLabs.PlayerPrefs; 

public class GameData
{
    public const string STATISTICS_NAME = "statistics_";//当前记录项
    public const int STATISTICS_DEFAULT_VALUE = 0;//当前记录项默认值
    /// <summary>
    /// readStatistics(int) returns this value for an index of 4 or more.
    /// </summary>
    public const int STATISTICS_NULL_VALUE = -1;//当前记录项空值
    public const int STATISTICS_TYPE_COUNT = 4;//统计类型数量
    #region achivements标志位数组
    //创意之王、平庸之辈、阶段胜利、团队实力、震撼团队、震撼阶段、震撼世界、最强纪录、超越纪录、不自量力、英雄志愿、班门弄斧、 
    //熟能生巧、技艺超群、引领潮流、小试牛刀、初入江湖、初出茅庐、安德斯、阿吾莫、阿尔札曼、阿雅、隐藏车、隐藏花、狮子、隐藏新年 
    public const string ACHIVEMENT_NAME = "achivments_";
    public const int ACHIVEMENT_DEFAULT_VALUE = 0;
    public const bool ACHIVEMENT_NULL_VALUE = false;
    public const int ACHIVEMENT_TYPE_COUNT = 26;
    /// <summary>
    /// Each entry is stored under "achivments_" plus its index, so the keys run from "achivments_0"
    /// to "achivments_25".
    /// </summary>
    public static bool[] achivements = new bool[ACHIVEMENT_TYPE_COUNT];
    #endregion
    /// <summary>
    /// 六个场景
    /// </summary>
    public const int SCENE_MODE_COUNT = 6;
    /// <summary>
    /// 十个数量
    /// </summary>
    public const int SCENE_SCORE_COUNT = 10;
    public const int SCENE_SCORE_DEFUALT_VALUE = 0;
    /// <summary>
    /// The key is the prefix, then the scene, then "_" and the rank, for example "score_2_0" for
    /// the top score of scene 2.
    /// </summary>
    public const string SCENE_SCORE_NAME = "score_";
    public const string SOUND_NAME = "game_sound";
    public const int SOUND_DEFAULT_VALUE = 1;
    public const string MUSIC_NAME = "game_music";
    public const int MUSIC_DEFAULT_VALUE = 1;
    public const string PLAY_HELP_NAME = "play_game_";
    public const int PLAY_HELP_DEFAULT_VALUE = 1;
    public const string TARGET_LEVEL = "targrt_level";
    public const int TARGET_LEVEL_DEFAULT = 1;
    public static int currentTargetLevel = TARGET_LEVEL_DEFAULT;
    public const string SELECT_TEXTURE = "select_texture";
    public const int SELECT_TEXTURE_DEFAULT = 0;
    public static int currentSelectTexture = SELECT_TEXTURE_DEFAULT;

    public static bool isSounding = false;//音效是否可用  
    public static bool isMusicing = false;//背景音乐是否可用

    public static bool isAlreadyPlay = false;//是否已经玩过帮助  
    public const string PLAY_TEXT_TIPS = "play_tips";
    public const int PLAY_TEXT_TIPS_DEFAULT_VALUE = 1;
    /// <summary>
    /// Indexed by scene mode, so readTips and saveTips need an index from 0 to 5 or the array
    /// access throws.
    /// </summary>
    public static bool[] isAlreadyTips = new bool[SCENE_MODE_COUNT];//是否已经弹出提示

    public const string TOURNAMENT = "tournament_Level";
    public const int TOURNAMENT_DEFAULT_VALUE = 0;
    public static int[] tournamentLevel = new int[SCENE_MODE_COUNT];


    /// <summary>
    /// 当前的统计数据
    /// </summary>
    public static int[] statistics = new int[STATISTICS_TYPE_COUNT];//次数、时间、分数、大机器人爆炸次数
    /// <summary>
    /// 六个场景，十个得分记录
    /// </summary>
    public static int[,] sceneScore = new int[SCENE_MODE_COUNT, SCENE_SCORE_COUNT];

    /// <summary>
    /// 初始化读取数据
    /// </summary>
    public static void init()
    {
        // Tips, play help and tournament values are not loaded here; they are read only when their
        // own methods are called.
        readStatistics();
        readAchivement();
        readScores();
        readMusic();
        readSound();
        readTargetLevel();
        readSelectTexture();
    }
    /// <summary>
    /// 清空
    /// </summary>
    public static void initArray() //清空
    {
        // Resets memory only. The stored prefs keep their values until the save methods overwrite
        // them.
        for (int i = 0; i < SCENE_MODE_COUNT; i++)
        {
            for (int j = 0; j < SCENE_SCORE_COUNT; j++)
            {
                sceneScore[i, j] = SCENE_SCORE_DEFUALT_VALUE;
            }
        }
        for (int i = 0; i < STATISTICS_TYPE_COUNT; i++)
        {
            statistics[i] = STATISTICS_DEFAULT_VALUE;
        }
        for (int i = 0; i < ACHIVEMENT_TYPE_COUNT; i++)
        {
            achivements[i] = false;
        }
    }
    /// <summary>
    /// 保存数据
    /// </summary>
    public static void saveData()
    {
        // Flushes without writing any array, so changes made by setStatistics, obtainAchivement or
        // insertScores are lost unless a save method writes them first.
        PlayerPrefs.Flush();
    }
    /// <summary>
    /// 保存所有数据
    /// </summary>
    public static void saveAllDate()
    {
        // All three groups are written before the single Flush, so they are persisted together.
        saveStatistics();
        saveAchivements();
        saveScore();
        PlayerPrefs.Flush(); 
    }
    /// <summary>
    /// 重置
    /// </summary>
    public static void clearData()
    {
        initArray();
        // True matches the default of 1 that readMusic and readSound return once the keys are
        // deleted.
        isMusicing = true;
        isSounding = true;
        PlayerPrefs.DeleteAll();
    }

    public static void saveTournament(int id,int score)
    {
        // A score is stored only if it is strictly higher. For example, with 120 stored, 150 is
        // written but 120 is not. Nothing here flushes.
        int originalScore = readTournamnet(id);
        if (originalScore < score)
        {
            PlayerPrefs.SetInt(TOURNAMENT + id, score);
        }
    }
    public static int readTournamnet(int id)
    {
       return PlayerPrefs.GetInt(TOURNAMENT + id);
    }

    /// <summary>
    /// 读取数据用于统计
    /// </summary>
    /// <returns></returns>
    public static int[] readStatistics()
    {
        for (int i = 0; i < STATISTICS_TYPE_COUNT; i++)
        {
            // A missing key reads as 0 and overwrites whatever is in memory.
            statistics[i] = PlayerPrefs.GetInt(STATISTICS_NAME + i, STATISTICS_DEFAULT_VALUE);
        }
        return statistics;
    }
    public static int readStatistics(int index)
    {
        // Only the upper bound is checked, so a negative index throws. The value read is also
        // cached into statistics.
        if (index < STATISTICS_TYPE_COUNT)
        {
            return  statistics[index] = PlayerPrefs.GetInt(STATISTICS_NAME + index, STATISTICS_DEFAULT_VALUE);
        }
        return STATISTICS_NULL_VALUE;
    }
    /// <summary>
    /// 读取目标等级
    /// </summary>
    /// <returns></returns>
    public static int readTargetLevel()
    {  
        currentTargetLevel = PlayerPrefs.GetInt(TARGET_LEVEL, TARGET_LEVEL_DEFAULT);
        return currentTargetLevel;
    }
    /// <summary>
    /// 保存目标等级
    /// </summary>
    public static void saveTargetLevel(int level)
    {
        // The level only ever rises, and the comparison uses the in-memory value, so
        // readTargetLevel (called by init) must run first.
        if (level > currentTargetLevel)
        {
            PlayerPrefs.SetInt(TARGET_LEVEL, level);
            currentTargetLevel = level;
        }
    }
    /// <summary>
    /// 读取选择地表
    /// </summary>
    /// <returns></returns>
    public static int readSelectTexture()
    {
        currentSelectTexture = PlayerPrefs.GetInt(SELECT_TEXTURE, SELECT_TEXTURE_DEFAULT);
        return currentSelectTexture;
    }
    /// <summary>
    /// 保存选择地表
    /// </summary>
    /// <param name="Id"></param>
    public static void saveSelectTexture(int Id)
    {
        // currentSelectTexture is not updated here; readSelectTexture refreshes it from the stored
        // value.
        PlayerPrefs.SetInt(SELECT_TEXTURE, Id);
    }
    /// <summary>
    /// 在index处添加记录，直接改变记录数据
    /// </summary>
    /// <param name="index"></param>
    /// <param name="newStatistics"></param>
    public static void setStatistics( int index, int newStatistics)
    {
        // Memory only, with no bounds check. Call saveStatistics and then flush to persist the
        // change.
        statistics[index] = newStatistics;
    }
    /// <summary>
    /// 记录统计数据
    /// </summary>
    /// <returns></returns>
    public static bool saveStatistics()
    {
        for (int i = 0; i < STATISTICS_TYPE_COUNT; i++)
        {
            PlayerPrefs.SetInt(STATISTICS_NAME + i, statistics[i]);
        }
        return true;
    }
    /// <summary>
    /// index保存对应的记录数据
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static bool saveStatistics(int index)
    {
        // Unlike saveAchivement, the index is not range checked.
        PlayerPrefs.SetInt(STATISTICS_NAME + index, statistics[index]);
        return true;
    }

   
    /// <summary>
    /// 读取achivements记录数据
    /// </summary>
    /// <returns></returns>
    public static bool[] readAchivement()
    {
        for (int i = 0; i < ACHIVEMENT_TYPE_COUNT; i++)
        {
            // Any stored value other than 1, including a missing key (default 0), reads as false.
            achivements[i] = ((PlayerPrefs.GetInt(ACHIVEMENT_NAME + i, ACHIVEMENT_DEFAULT_VALUE)) == 1 ? true : false);
        }
        return achivements;
    }
    public static bool readAchivement(int index )
    {
        if (index < ACHIVEMENT_TYPE_COUNT)
        {
            return achivements[index] =( (PlayerPrefs.GetInt(ACHIVEMENT_NAME + index, ACHIVEMENT_DEFAULT_VALUE) )== 1 ? true : false);

        }
        return ACHIVEMENT_NULL_VALUE;
    }
    public static void obtainAchivement(int index)
    {
        // Memory only. The achievement is lost unless saveAchivements or saveAchivement runs
        // before a flush.
        achivements[index] = true;
    }
    /// <summary>
    /// 保存achivements记录数据
    /// </summary>
    /// <returns></returns>
    public static bool saveAchivements()
    {
        for (int i = 0; i < ACHIVEMENT_TYPE_COUNT; i++)
        {
            PlayerPrefs.SetInt(ACHIVEMENT_NAME + i, achivements[i] ? 1 : 0);
        }
        return true;
    }
    public static bool saveAchivement(int index )
    {
        if (index < ACHIVEMENT_TYPE_COUNT)
        {
            // An index of 26 or more returns false and writes nothing.
            PlayerPrefs.SetInt(ACHIVEMENT_NAME + index, achivements[index] ? 1 : 0);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 记录第index个teps
    /// </summary>
    /// <param name="index"></param>
    /// <param name="newTips"></param>
    /// <returns></returns>
    public static bool saveTips(int index,bool newTips)
    {
        isAlreadyTips[index] = newTips;
        // Each tip change is written and flushed at once.
        PlayerPrefs.SetInt(PLAY_TEXT_TIPS + index.ToString(), (isAlreadyTips[index] == true) ? 1 : 0);
        saveData();
        return isAlreadyTips[index];
    }
    /// <summary>
    /// 读取第index个teps
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static bool readTips(int index)
    {
        // Because the default is 1, a tip that was never saved reads as true.
        return isAlreadyTips[index] = ((PlayerPrefs.GetInt(PLAY_TEXT_TIPS + index.ToString(), PLAY_TEXT_TIPS_DEFAULT_VALUE)) == 1 ? true : false);
    }

//=========================================================================================    
    /// <summary>
    /// 读取用分数
    /// </summary>
    /// <returns></returns>
    public static int[,] readScores()
    {
        for (int i = 0; i < SCENE_MODE_COUNT; i++)
        {
            for (int j = 0; j < SCENE_SCORE_COUNT; j++)
            {
                sceneScore[i, j] = PlayerPrefs.GetInt(SCENE_SCORE_NAME + i + "_" + j, 0);
            }
        }
        return sceneScore;
    }
    /// <summary>
    /// score添到第sceneMode个场景的记录
    /// </summary>
    /// <param name="sceneMode">关卡</param>
    /// <param name="score">当前分数</param>
    /// <returns>是否超过排行榜记录</returns>
    public static bool insertScores(int sceneMode, int score)
    {
        //低于第十个纪录
        if (score < sceneScore[sceneMode, SCENE_SCORE_COUNT - 1])
        {
            // The score is too low to enter the row. A score equal to the tenth entry does not
            // stop here and replaces it.
            return false;
        }

        //排序
        int i = SCENE_SCORE_COUNT - 1;
        // Insertion into a row kept in descending order, where index 0 is the best. Entries below
        // the new score shift down one place, and the old tenth entry drops off. Example: for
        // [100,90,80,70,60,50,40,30,20,10], inserting 75 shifts 20 through 70 down, stops when it
        // meets 80 because of the >= test, and gives [100,90,80,75,70,60,50,40,30,20]. A tie is
        // placed after the existing equal score.
        while (i > 0)
        {
            if (sceneScore[sceneMode, i - 1] >= score)
            {
                break;
            }
            sceneScore[sceneMode, i] = sceneScore[sceneMode, i - 1];
            i--;
        }
        sceneScore[sceneMode, i] = score;
        // Only memory has changed; saveScore and a flush are needed to keep the result.
        return true;
    }
    /// <summary>
    /// 得到ni场景的第k个得分
    /// </summary>
    /// <param name="i"></param>
    /// <param name="k"></param>
    /// <returns></returns>
    public static int getScore(int i, int k)
    {
        // Reads the cached row with no range check, so call readScores (done in init) first.
        return sceneScore[i, k];
    }
    /// <summary>
    /// 保存
    /// </summary>
    public static void saveScore()
    {
        for (int i = 0; i < SCENE_MODE_COUNT; i++)
        {
            for (int j = 0; j < SCENE_SCORE_COUNT; j++)
            {
                // Writes all 60 keys but does not flush; saveAllDate flushes after calling this.
                PlayerPrefs.SetInt(SCENE_SCORE_NAME + i + "_" + j, sceneScore[i, j]);
            }
        }
    }
    /// <summary>
    /// 读取音效设置
    /// </summary>
    /// <returns></returns>
    public static bool readSound()
    {
        // Both sound and music default to 1, so they are on when no value is stored.
        return isSounding = ((PlayerPrefs.GetInt(SOUND_NAME, SOUND_DEFAULT_VALUE)) == 1 ? true : false);
    }
    public static bool saveSound(bool newSound)
    {
            isSounding = newSound;
            // The setting is flushed at once, unlike scores and statistics.
            PlayerPrefs.SetInt(SOUND_NAME, (isSounding == true) ? 1 : 0); 
            saveData();
        return isSounding;
    }
    public static bool readPlayHelp()
    {
        // Not called by init, so isAlreadyPlay stays false until this runs.
        return isAlreadyPlay = ((PlayerPrefs.GetInt(PLAY_HELP_NAME, PLAY_HELP_DEFAULT_VALUE)) == 1 ? true : false);
    }
    public static bool savePlayHelp(bool newPlay)
    {
        isAlreadyPlay = newPlay;
        PlayerPrefs.SetInt(PLAY_HELP_NAME, (isAlreadyPlay == true) ? 1 : 0);
        saveData();
        return isAlreadyPlay;
    }

    public static bool readMusic()
    {
        return isMusicing = ((PlayerPrefs.GetInt(MUSIC_NAME, MUSIC_DEFAULT_VALUE)) == 1 ? true : false);
    }
    public static bool saveMusic(bool newMusic)
    {
        isMusicing = newMusic;
        // Written and flushed at once, the same as saveSound.
        PlayerPrefs.SetInt(MUSIC_NAME, (isMusicing == true) ? 1 : 0); 
        saveData();
        return isMusicing;
    }
}
