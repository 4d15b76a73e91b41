/*
 * Enumerates sound identifiers with explicit integer values from 0 to 14, so each name keeps a
 * fixed number.
 */
using UnityEngine;

public enum AUDIO_NAME
{
    Music_Menu = 0,
    ButtonPress=1,
    Environment = 2,
    FlickBall = 3,
    Target = 4,
    Prop = 5,
    People = 6,
    Ready = 7,
    Go = 8,
    GoalPost = 9,
    CountDownTips = 10,
    Goal = 11,
    Miss = 12,
    GameOver = 13, //用于结算时报"nice!"等类型的声音
    LevelShow = 14, //该声音名能够报currentLevel+1,如“第三关”、"第11关"、“第22关”等3种数目类型
    
};
