using UnityEngine;

public class GameMode
{
    /// <summary>
    /// 模式数量//相关的储存也要修改
    /// </summary>
    public static int MODE_COUNT = 2;
    /// <summary>
    /// 游戏模式
    /// </summary>
    public enum Mode
    {
        /// <summary>
        /// 冲刺模式
        /// </summary>
        MODE_TIME,
        /// <summary>
        /// 道具模式
        /// </summary>
        MODE_PROP,
        /// <summary>
        /// 生存模式
        /// </summary>
        MODE_PRACTICE,
        //双人模式
        MODE_TWOPLAYER,
        //游戏详解模块
        MODE_HELP,
        //锦标赛模式
        MODE_TOURNAMENT,
    }
    /// <summary>
    /// Both fields start at MODE_PRACTICE, so GetLastGameMode returns it until SetGameMode has run.
    /// </summary>
    private static Mode currentMode = Mode.MODE_PRACTICE;//当前游戏模式
    //最后一种模式，用于back
    private static Mode LastMode = Mode.MODE_PRACTICE;

    /// <summary>
    /// 设置游戏模式
    /// </summary>
    public static void SetGameMode(Mode mode)
    {
        // The previous mode is kept before overwriting, so setting the same mode twice makes both
        // equal and the earlier mode is lost.
        LastMode = currentMode;
        currentMode = mode;
    }
    /// <summary>
    /// 获取游戏模式
    /// </summary>
    /// <returns>游戏模式</returns>
    public static Mode GetGameMode()
    {
        return currentMode;
    }
  
    public static Mode GetLastGameMode()
    {
        return LastMode;
    }
}
