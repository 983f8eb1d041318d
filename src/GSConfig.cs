/*
 * Holds the leaderboard and achievement ids, and unlocks achievements from the saved count of
 * unlocked levels. The checks add up, so 12 or more unlocks all three and an unset count (0)
 * unlocks none.
 */
using UnityEngine;

// Play Games ids.
public class GSConfig
{
	public const string LB_1 = "leaderboard_total_score";
	public const string ACH_3_LEVELS = "achievement_3_levels";
	public const string ACH_6_LEVELS = "achievement_6_levels";
	public const string ACH_12_LEVELS = "achievement_12_levels";

	// Unlocks the achievements that the unlocked levels have reached.
	public static void checkAchievments()
	{
		int unlockedLevels = PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs);
		if (unlockedLevels >= 3)
			PlayGameServices.unlockAchievement(ACH_3_LEVELS);
		if (unlockedLevels >= 6)
			PlayGameServices.unlockAchievement(ACH_6_LEVELS);
		if (unlockedLevels >= 12)
			PlayGameServices.unlockAchievement(ACH_12_LEVELS);
	}
}
