/*
 * Drives the menu scene through the Play console helper and checks the text it prints. Each test
 * types commands such as set, pref, load, click, wait and show, then asserts on substrings of what
 * they print. ToLevelSelect and ToPlaneSelect walk from a fresh menu load to level select and then
 * to plane select, so most tests start from one of them and continue on the same Play. Each Run
 * returns only what its own commands printed, so an assertion must read the output of the call
 * that printed the line it expects.
 */
using Xunit;

public class MenuTests
{
	readonly Play play = new Play();

	/// <summary>
	/// A fresh menu, from its title to level select.
	/// </summary>
	string ToLevelSelect(params string[] prefs)
	{
		// Prefs and sets run in a separate call before the walk, so they are in place before the
		// scene loads, and only the walk's own output is returned.
		play.Run(prefs);
		// fromlvlcompage false picks the title path, and the waits of 2.5 and 2 seconds let the
		// title and then level select come in before they are shown or clicked.
		return play.Run("set MenuPage.fromlvlcompage false", "load MenuPage", "wait 2.5", "show TapToRace", "click TapToRace", "wait 2", "show Levels");
	}

	string ToPlaneSelect(params string[] prefs)
	{
		ToLevelSelect(prefs);
		// The wait of 2 gives the upgrade page time to move in before the tests show or click its
		// buttons.
		return play.Run("click level1", "wait 2");
	}

	[Fact]
	public void TitleComesInAndTapToRaceBringsInLevelSelect()
	{
		string output = ToLevelSelect();
		Assert.Contains("TapToRace: active, position (0.5, 0.3, 0)", output);
		Assert.Contains("gameConfigs: runActions MENU_page", output);
		Assert.Contains("Levels: active, position (0, 0, 0)", output);
		Assert.Contains("gameConfigs: runActions LEVELCOMPLETE_page", output);
		// Once level select has come in, TapToRace has moved off to x = 2, which a separate show
		// after the walk reveals.
		Assert.Contains("position (2, 0.3, 0)", play.Run("show TapToRace"));
	}

	[Fact]
	public void LevelArrowsPageThroughTheLevelsWithAOneSecondLock()
	{
		ToLevelSelect();
		// Two quick clicks move the strip only one page, from 0 to -1, because the second click
		// lands while the one-second lock from the first still holds.
		Assert.Contains("position (-1, 0, 0)", play.Run("click lvlNextBtn", "click lvlNextBtn", "wait 1", "show Levels"));
		play.Run("click lvlNextBtn", "wait 1", "click lvlNextBtn", "wait 1", "click lvlNextBtn", "wait 1", "click lvlNextBtn", "wait 1");
		Assert.Contains("position (-5, 0, 0)", play.Run("show Levels"));
		// At -5 the next button no longer takes taps, so the strip stops there, and the previous
		// button then moves it back one page to -4.
		Assert.Contains("no tap reaches lvlNextBtn", play.Run("click lvlNextBtn"));
		Assert.Contains("position (-4, 0, 0)", play.Run("click lvlPrewBtn", "wait 1", "show Levels"));
	}

	[Fact]
	public void UnlockedLevelOpensPlaneSelectAndLockedLevelTheStore()
	{
		// With two levels unlocked, level2 slides the upgrade page in and its plane 1 play button
		// up, while the store stays off at y = 2.
		ToLevelSelect("pref TotalUnlockedLevs 2");
		string output = play.Run("click level2", "wait 2", "show UpgradePage", "show PlanePlayBtn1", "show StoreUp");
		Assert.Contains("UpgradePage: active, position (0, 0, 0)", output);
		Assert.Contains("PlanePlayBtn1: active, position (0.5, 0.5, 0)", output);
		Assert.Contains("StoreUp: active, position (0, 2, 0)", output);

		// Calling ToLevelSelect again reloads the menu on the same Play, so the lower count
		// applies and the same click brings in the store while the upgrade page stays off.
		ToLevelSelect("pref TotalUnlockedLevs 1");
		output = play.Run("click level2", "wait 2", "show UpgradePage", "show StoreUp");
		Assert.Contains("UpgradePage: active, position (0, 2, 0)", output);
		Assert.Contains("StoreUp: active, position (0, 0, 0)", output);
	}

	[Fact]
	public void PlaneArrowsShowTheBuyPanelOrThePlayButton()
	{
		// Plane 3 is marked owned and plane 2 is not, so one next click shows the plane 2 buy
		// panel, drops the plane 1 play button to y = -1 and moves AirPlanes to x = 10.
		ToPlaneSelect("pref PlaneNumber3 true");
		string output = play.Run("click UgNextbtn", "wait 1", "show PlaneBuyBtn2", "show PlanePlayBtn1", "show AirPlanes");
		Assert.Contains("PlaneBuyBtn2: active", output);
		Assert.Contains("PlanePlayBtn1: active, position (0.5, -1, 0)", output);
		Assert.Contains("AirPlanes: active, position (10, 0, 0)", output);
		// A second next click reaches the owned plane 3, which hides the buy panel and raises its
		// play button, and going back restores the plane 2 state.
		output = play.Run("click UgNextbtn", "wait 1", "show PlaneBuyBtn2", "show PlanePlayBtn3");
		Assert.Contains("PlaneBuyBtn2: inactive", output);
		Assert.Contains("PlanePlayBtn3: active, position (0.5, 0.5, 0)", output);
		output = play.Run("click UgPreviewbtn", "wait 1", "show PlaneBuyBtn2", "show PlanePlayBtn3");
		Assert.Contains("PlaneBuyBtn2: active", output);
		Assert.Contains("PlanePlayBtn3: active, position (0.5, -1, 0)", output);
	}

	[Fact]
	public void BuyingAPlaneTakesItsCostAndSavesBalanceAndPlane()
	{
		// Starting from 50000, buying plane 2 leaves 5000, so the test treats its cost as 45000;
		// the shown text and the saved pref both change, and the plane is saved as owned.
		ToPlaneSelect("pref TotalMoney2 50000");
		string output = play.Run("click UgNextbtn", "wait 1", "click PlaneBuyBtn2", "wait 1",
			"show TotalMoney", "show pref TotalMoney2", "show pref PlaneNumber2", "show PlanePlayBtn2");
		Assert.Contains("text \"5000\"", output);
		Assert.Contains("pref TotalMoney2 = 5000", output);
		Assert.Contains("pref PlaneNumber2 = true", output);
		Assert.Contains("PlanePlayBtn2: active, position (0.5, 0.5, 0)", output);
	}

	[Fact]
	public void PlaneCostingMoreThanTheBalanceOpensTheStoreAndLeavesTheMoney()
	{
		// 40000 is below that 45000 cost, so the click opens the store and neither the balance nor
		// the plane pref changes.
		ToPlaneSelect("pref TotalMoney2 40000");
		string output = play.Run("click UgNextbtn", "wait 1", "click PlaneBuyBtn2", "wait 2",
			"show StoreUp", "show pref TotalMoney2", "show pref PlaneNumber2", "show TotalMoney");
		Assert.Contains("StoreUp: active, position (0, 0, 0)", output);
		Assert.Contains("pref TotalMoney2 = 40000", output);
		Assert.Contains("pref PlaneNumber2 = false", output);
		Assert.Contains("text \"40000\"", output);
	}

	[Fact]
	public void PlayButtonStartsTheRaceThroughLoading()
	{
		// planenumber starts at 3 so that reading 1 afterwards shows the plane 1 play button set
		// it; the race is reached through the Loading scene before level2.
		ToLevelSelect("pref TotalUnlockedLevs 2", "set MenuPage.planenumber 3");
		string output = play.Run("click level2", "wait 2", "click PlanePlayBtn1", "wait 0.1", "show MenuPage.planenumber");
		Assert.Contains("LoadLevel Loading", output);
		Assert.Contains("LoadLevel level2", output);
		Assert.Contains("MenuPage.planenumber = 1", output);
	}

	[Fact]
	public void HomeButtonsReloadTheMenuAndMoreGamesOpensMoreGames()
	{
		ToLevelSelect();
		Assert.Contains("gameConfigs: moreGames", play.Run("click MoreGames"));
		Assert.Contains("LoadLevel MenuPage", play.Run("click LevelBackBtn"));
		ToPlaneSelect();
		Assert.Contains("LoadLevel MenuPage", play.Run("click UgHomeBtn"));
		ToLevelSelect();
		// The test expects level2 to lead to the store here, whose two buttons are tested next.
		play.Run("click level2", "wait 2");
		Assert.Contains("gameConfigs: moreGames", play.Run("click StoreMRBtn"));
		Assert.Contains("LoadLevel MenuPage", play.Run("click StoreHomeBtn"));
	}

	[Fact]
	public void LevelSelectComesInWithoutTheAdManager()
	{
		// gameConfigs.mee is static and shared by every test, so it is saved here and put back in
		// finally even when an assertion fails.
		gameConfigs adManager = gameConfigs.mee;
		gameConfigs.mee = null;
		try
		{
			// fromlvlcompage true skips the title and brings level select straight in, and the
			// money pref is expected on the TotalMoney text, with the ad manager absent.
			string output = play.Run("pref TotalMoney2 700", "set MenuPage.fromlvlcompage true", "load MenuPage", "wait 2", "show Levels", "show TotalMoney");
			Assert.Contains("Levels: active, position (0, 0, 0)", output);
			Assert.Contains("text \"700\"", output);
		}
		finally
		{
			gameConfigs.mee = adManager;
		}
	}
}
