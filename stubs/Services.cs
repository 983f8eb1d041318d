// Plain stand-ins for the ad manager (gameConfigs), the share sheet (GameConfigs2015) and the
// Play Games services (PlayGameServices): no ads, sharing or servers, each call says through
// Debug.Log what it was asked.
using UnityEngine;

public class gameConfigs : Object
{
	public const string MENU_page = "MENU_page", LEVELCOMPLETE_page = "LEVELCOMPLETE_page", LEVELFAIL_page = "LEVELFAIL_page";

	public static gameConfigs mee = new gameConfigs();

	public void runActions(string page) { Debug.Log("gameConfigs: runActions " + page); }
	public void hidePoup() { Debug.Log("gameConfigs: hidePoup"); }
	public void hideGplusBar() { Debug.Log("gameConfigs: hideGplusBar"); }
	public void setPoupPos(float x, float y, int size) { Debug.Log("gameConfigs: setPoupPos " + x + " " + y + " " + size); }
	public static void moreGames() { Debug.Log("gameConfigs: moreGames"); }
}

public static class GameConfigs2015
{
	public static void shareNew(string title, string message) { Debug.Log("GameConfigs2015: shareNew " + title + " / " + message); }
}

public static class PlayGameServices
{
	static bool signedIn;

	public static void authenticate()
	{
		// Sign-in succeeds at once here, with no account or network. The real Play Games sign-in
		// can fail or wait for the user.
		signedIn = true;
		Debug.Log("PlayGameServices: authenticate");
	}

	public static bool isSignedIn() { return signedIn; }
	public static void submitScore(string leaderboardId, long score) { Debug.Log("PlayGameServices: submitScore " + leaderboardId + " " + score); }
	public static void showLeaderboard(string leaderboardId) { Debug.Log("PlayGameServices: showLeaderboard " + leaderboardId); }
	public static void showAchievements() { Debug.Log("PlayGameServices: showAchievements"); }
	public static void unlockAchievement(string achievementId) { Debug.Log("PlayGameServices: unlockAchievement " + achievementId); }
}
