/*
 * Checks the level complete, level fail and loading scenes by seeding the static fields and prefs
 * a finished race leaves, loading a scene and reading what it prints. RaceEnded sets level 3 with
 * a level score of 500, 30 coins, a 100 bonus and 1000 money; each test supplies the hero rank and
 * the unlocked count. Timed waits step through each scene's delayed reveals, so tests check the
 * state both before and after a delay. Level fail adds only the level score to the Totalscore
 * pref, while level complete also adds time, coin and bonus scores.
 */
using System.Text.RegularExpressions;
using Xunit;

public class ResultPageTests
{
	readonly Play play = new Play();

	/// <summary>
	/// What the race leaves behind: level 3 just played with these scores.
	/// </summary>
	void RaceEnded(string unlockedLevels, string heroRank)
	{
		// revtime 20 and missingCoinBool false keep the time-up and missing-coin fail texts off
		// unless a test sets them otherwise.
		play.Run("set MenuPage.lvlscore 500", "set MenuPage.coinsScore 30", "set MenuPage.bonusScore 100", "set MenuPage.totalscore 0",
			"set MenuPage.Money 1000", "set MenuPage.currentLevel 3", "set EndPoint.heroRank " + heroRank,
			"set AutoCam.revtime 20", "set CoinCollection.missingCoinBool false", "pref TotalUnlockedLevs " + unlockedLevels);
	}

	[Fact]
	public void LevelCompleteShowsAndSavesTheScoresThenTheRank()
	{
		RaceEnded("3", "1");
		string output = play.Run("load LevelComplete", "wait 0.5", "show Rank1", "show TimerScoreText");
		Assert.Contains("Rank1: inactive", output);
		// The time score is not fixed, so it is read back from the hidden TimerScoreText and only
		// its range is checked; a time score of 3000, for example, gives a total of 500 + 3000 +
		// 30 + 100 = 3630.
		int timeScore = int.Parse(Regex.Match(output, "TimerScoreText: inactive.*text \"(\\d+)\"").Groups[1].Value);
		Assert.InRange(timeScore, 2000, 4999);
		int total = 500 + timeScore + 30 + 100;
		// The total reaches the leaderboard within the first half second, before the rank is
		// shown.
		Assert.Contains("submitScore leaderboard_total_score " + total, output);

		// By 1.1 seconds rank 1 and the total are shown, money becomes 1000 plus the total, and
		// beating level 3 raises the unlocked count from 3 to 4 and unlocks the three-level
		// achievement but not the six-level one.
		output = play.Run("wait 0.6", "show Rank1", "show Rank2", "show TotalScoreText", "show pref TotalMoney2", "show pref TotalUnlockedLevs");
		Assert.Contains("Rank1: active", output);
		Assert.Contains("Rank2: inactive", output);
		Assert.Contains("TotalScoreText: active, position (0.6, 0.45, 0), angles (0, 0, 0), text \"" + total + "\"", output);
		Assert.Contains("pref TotalMoney2 = " + (1000 + total), output);
		Assert.Contains("pref TotalUnlockedLevs = 4", output);
		Assert.Contains("unlockAchievement achievement_3_levels", output);
		Assert.DoesNotContain("achievement_6_levels", output);
	}

	[Fact]
	public void UnlockedLevelCountNeverGoesDown()
	{
		// With 6 levels already unlocked, finishing level 3 keeps the count at 6 instead of
		// setting it to 4, and the six-level achievement is unlocked.
		RaceEnded("6", "2");
		string output = play.Run("load LevelComplete", "wait 1.1", "show pref TotalUnlockedLevs", "show Rank2");
		Assert.Contains("pref TotalUnlockedLevs = 6", output);
		Assert.Contains("Rank2: active", output);
		Assert.Contains("unlockAchievement achievement_6_levels", output);
	}

	[Fact]
	public void NextRaceOpensTheMenuOnLevelSelect()
	{
		RaceEnded("3", "1");
		// Next race goes through Loading to MenuPage, where the menu opens straight on level
		// select with TapToRace already off at x = 2.
		string output = play.Run("load LevelComplete", "wait 1", "click NextRaceBtn", "wait 2", "show Levels", "show TapToRace");
		Assert.Contains("LoadLevel Loading", output);
		Assert.Contains("LoadLevel MenuPage", output);
		Assert.Contains("Levels: active, position (0, 0, 0)", output);
		Assert.Contains("TapToRace: active, position (2, 0.3, 0)", output);
	}

	[Fact]
	public void RetryReplaysTheLevelAndHomeGoesToTheMenu()
	{
		RaceEnded("3", "1");
		// Retry reloads the level held in currentLevel, 3, and home loads MenuPage; each starts
		// from its own fresh load of LevelComplete.
		Assert.Contains("LoadLevel level3", play.Run("load LevelComplete", "wait 1", "click RetryBtn", "wait 0.1"));
		Assert.Contains("LoadLevel MenuPage", play.Run("load LevelComplete", "wait 1", "click HomeBtn", "wait 0.1"));
	}

	[Fact]
	public void LeaderboardAndAchievementsSignInFirstAndShareCallsTheShareSheet()
	{
		RaceEnded("3", "1");
		play.Run("load LevelComplete", "wait 1");
		// The first leaderboard click only asks to authenticate, and the second is expected to
		// open the total-score leaderboard.
		string output = play.Run("click LeaderboardBtn");
		Assert.Contains("authenticate", output);
		Assert.DoesNotContain("showLeaderboard", output);
		Assert.Contains("showLeaderboard leaderboard_total_score", play.Run("click LeaderboardBtn"));
		Assert.Contains("showAchievements", play.Run("click AchievementsBtn"));
		Assert.Contains("GameConfigs2015: shareNew", play.Run("click ShareBtn"));
	}

	[Fact]
	public void LevelFailAddsTheScoreToTheTotalAndShowsTheRankAfterADelay()
	{
		RaceEnded("3", "4");
		// Totalscore starts at 1000 and the level score of 500 is added, so the hidden text
		// already reads 1500 at 1.4 seconds; by 1.6 seconds the text, rank 4 and the rank message
		// are up and the pref is saved.
		string output = play.Run("pref Totalscore 1000", "load LevelFail", "wait 1.4", "show TotalScoreText", "show Rank4");
		Assert.Contains("TotalScoreText: inactive, position (0.5, 0.5, 0), angles (0, 0, 0), text \"1500\"", output);
		Assert.Contains("Rank4: inactive", output);
		output = play.Run("wait 0.2", "show TotalScoreText", "show Rank3", "show Rank4", "show RankTextImage", "show TargetTextImage", "show pref Totalscore");
		Assert.Contains("TotalScoreText: active", output);
		Assert.Contains("Rank3: inactive", output);
		Assert.Contains("Rank4: active", output);
		Assert.Contains("RankTextImage: active", output);
		Assert.Contains("TargetTextImage: inactive", output);
		Assert.Contains("pref Totalscore = 1500", output);
	}

	[Fact]
	public void LevelFailShowsMissingCoinsWhenNoRankTextWins()
	{
		RaceEnded("3", "1");
		// At rank 1 no rank text is chosen, so the missing-coin flag brings up the target text
		// instead.
		string output = play.Run("set CoinCollection.missingCoinBool true", "load LevelFail", "wait 1.6", "show TargetTextImage", "show RankTextImage");
		Assert.Contains("TargetTextImage: active", output);
		Assert.Contains("RankTextImage: inactive", output);
	}

	[Fact]
	public void TimeUpWinsOverTheRankText()
	{
		RaceEnded("3", "3");
		// revtime 0 brings up the time-up text even at rank 3, and both the rank image and the
		// rank text stay hidden.
		string output = play.Run("set AutoCam.revtime 0", "load LevelFail", "wait 1.6", "show TimerTextImage", "show Rank3", "show RankTextImage");
		Assert.Contains("TimerTextImage: active", output);
		Assert.Contains("Rank3: inactive", output);
		Assert.Contains("RankTextImage: inactive", output);
	}

	[Fact]
	public void LevelFailButtonsRetryTheSameLevelGoHomeAndOpenMoreGames()
	{
		RaceEnded("3", "3");
		// Each button gets its own fresh load of LevelFail, since retry and home each load another
		// scene.
		Assert.Contains("LoadLevel level3", play.Run("load LevelFail", "wait 1", "click RetryBtn", "wait 0.1"));
		Assert.Contains("LoadLevel MenuPage", play.Run("load LevelFail", "wait 1", "click HomeBtn", "wait 0.1"));
		Assert.Contains("gameConfigs: moreGames", play.Run("load LevelFail", "wait 1", "click MoreGames"));
	}

	[Fact]
	public void LoadingLoadsTheNamedLevel()
	{
		// Loading loads whichever scene levelName names, here LevelFail, within 0.1 seconds.
		string output = play.Run("set Loading.levelName LevelFail", "load Loading", "wait 0.1");
		Assert.Contains("LoadLevel LevelFail", output);
		Assert.Contains("loaded LevelFail", output);
	}
}
