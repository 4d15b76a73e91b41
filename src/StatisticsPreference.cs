/*
 * Keeps a best score per game mode in Unity PlayerPrefs, with one key for each of the two handled
 * modes. Any other mode reads as 0 and is never stored.
 */
using UnityEngine;

public class StatisticsPreference {
	private static string MODE_PROP_BEST_SCORE = "mode_prop_best_score";
	private static string MODE_TIME_BEST_SCORE = "mode_time_best_score";

	public static int GetBestScore(GameMode.Mode mode)
	{
		if (mode == GameMode.Mode.MODE_PROP) {
			return PlayerPrefs.GetInt (MODE_PROP_BEST_SCORE, 0);
		} else if (mode == GameMode.Mode.MODE_TIME) {
			return PlayerPrefs.GetInt (MODE_TIME_BEST_SCORE, 0);
		}
		return 0;
	}

	public static void AddScore(GameMode.Mode mode, int score)
	{
		int best = GetBestScore(mode);
		// The comparison is strict, so a tie writes nothing, and a zero or negative score never
		// replaces the default of 0.
		if (best < score) {
            if (mode == GameMode.Mode.MODE_PROP) {
				PlayerPrefs.SetInt (MODE_PROP_BEST_SCORE, score);
			} else if (mode == GameMode.Mode.MODE_TIME) {
				PlayerPrefs.SetInt (MODE_TIME_BEST_SCORE, score);
			}
		}
	}

}
