using UnityEngine;
//记录各项统计次数（各种途径统计）
public enum ACHIVMENT_TYPE
{
	/// <summary>
	/// Values run 0..26 with no gaps. "At least" goals also count longer runs or higher scores.
	/// </summary>
	CompleteHelp = 0, //完成了菜单外部的Help

	FirstScore = 1, //首次得分

	ColideGoalPostScore = 2, //撞门柱（他乡遇祖国）（对于生涯模式，该项比较有参考价值（伟大的准确度））

	ColidePeopleScore = 3,  //撞人（他乡遇祖国）（同上）

	ContinueThreeTargetCenter = 4, //不小于连续3 个target中间

	ContinueTenTargetCenter = 5, //不小于连续10个target中间

	ContinueThreeScore = 6, //不小于连续3个得分

	ContinueTenScore = 7, //不小于连续10个得分

	ContinueThreeMiss = 8, //不小于连续3次大miss

	ContinueThreeShotEdgeArea = 9, //至少连续3颗球射在球门四角（4球内、外角）

	ContinueThreeProp = 10, //至少连续3个道具（分射3球并分别获取道具、射1球获取3个道具2种情况讨论）

	TargetReachTenLevel = 11, //达成门将到达十级

	TargetReachTwentyLevel = 12, //达成门将到达二十级

	TargetReachThirtyLevel = 13, //达成门将到达三十级

	TargetOneShotReach_1000 = 14, //一颗球不小于1000分

	TargetOneShotReach_2000 = 15, //一颗球不小于2000分

	TimeReachThirtyBall = 16, //30秒达成30个球

	TimeNotColideGoalPost = 17, //30秒达成20球未撞门柱

	/// <summary>
	/// This shares its condition with TimeAddTime60s and differs only in the extra time granted.
	/// </summary>
	TimeAddTime30s = 18, //30秒达成30个球，达成额外时间30秒，过关

	TimeAddTime60s = 19, //30秒达成30个球，达成额外时间60秒，过关

	PraticeAccum500 = 20, //练习模式累计500颗球

	PropAccum100 = 21, //单个道具达成累计获取100次

	FiveHundredBallSocre = 22, //3个道具500球

	OneThousandBall = 23, //1000球级存档

	CompleteCareer = 24, //通关生涯模式

	TopAwards = 25, //排行榜上至少有一名前十名的球员

	TipsUnlock = 26//点击tips图片解锁（本项统计意义不大）
}

/// <summary>
/// Numbering restarts at 0, so these values overlap ACHIVMENT_TYPE and must not be mixed with it.
/// </summary>
public enum STATISTICS_TYPE
{
	PraticeShotNum = 0, //练习模式射球次数 --PraticeBallNum(可以检测到"无任务模式"的使用面)

	PropNum = 1, // 生涯大地图下道具使用个数 --PropNum(道具使用个数)

	NoPraticeShotGoalNum = 2,  //射进小球次数（只是射期间的）--NoPraticeBallGoalNum

	NoPraticeShotNum = 3  //射小球次数（只是射期间的）--NoPraticeBallShootNum
}
