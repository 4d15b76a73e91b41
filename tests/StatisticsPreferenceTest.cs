/// <summary>
/// Calls StatisticsPreference directly. The best of 500 and 300 is kept, practice keeps 0 despite
/// 900, and the prop best is read from PlayerPrefs.
/// </summary>
public class StatisticsPreferenceTest
{
	[Fact]
	public void EachModeKeepsItsOwnBestInTheEnginesPlayerPrefs()
	{
		StatisticsPreference.AddScore(GameMode.Mode.MODE_PROP, 500);
		StatisticsPreference.AddScore(GameMode.Mode.MODE_PROP, 300);
		StatisticsPreference.AddScore(GameMode.Mode.MODE_TIME, 200);
		StatisticsPreference.AddScore(GameMode.Mode.MODE_PRACTICE, 900);
		Assert.Equal(500, StatisticsPreference.GetBestScore(GameMode.Mode.MODE_PROP));
		Assert.Equal(200, StatisticsPreference.GetBestScore(GameMode.Mode.MODE_TIME));
		Assert.Equal(0, StatisticsPreference.GetBestScore(GameMode.Mode.MODE_PRACTICE));
		Assert.Equal(500, UnityEngine.PlayerPrefs.GetInt("mode_prop_best_score", 0));
	}
}
