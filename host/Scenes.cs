// The host's scenes, built as the engine would load them from the scene files: objects laid out
// as the scripts move them, the real scripts attached and their public fields set. Positions of
// GUITextures are in viewport units (0..1); y 2 and -2 are off screen above and below.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as the engine's loader would, so a host can run the scripts
/// against them. Build picks a builder by name, and each builder makes objects, parents them,
/// attaches components and sets the scripts' public fields. A child's world position is its
/// parent's plus its own, so moving one container moves its whole page. Each container placed at y
/// 2 or -2, or at 1 or -1, starts with its contents off screen until the page scripts move it in.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The build's scene list, by index.
	/// </summary>
	public static readonly string[] names = { "Demo", "MenuPage", "LevelComplete", "LevelFail", "Loading" };

	public static void Build(string scene)
	{
		// An unknown name builds nothing and throws nothing. The Loading scene holds only the
		// behaviour that loads Loading.levelName in its first Start.
		switch (scene)
		{
			case "Demo": Demo(); break;
			case "MenuPage": Menu(); break;
			case "LevelComplete": LevelComplete(); break;
			case "LevelFail": LevelFail(); break;
			case "Loading": new GameObject("Loading").AddComponent<Loading>(); break;
		}
	}

	static GameObject Obj(string name, GameObject parent, float x, float y)
	{
		GameObject obj = new GameObject(name);
		// The parent is set before localPosition, so x and y are offsets from the parent. For
		// example, under a parent at y -2, a y of 0.5 puts the object at world y -1.5.
		if (parent != null)
			obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3(x, y, 0);
		return obj;
	}

	/// <summary>
	/// An object with a GUITexture, its authored inset 128x64 and centred.
	/// </summary>
	static GameObject Gui(string name, GameObject parent, float x, float y, float alpha = 0.5f)
	{
		GameObject obj = Obj(name, parent, x, y);
		GUITexture texture = obj.AddComponent<GUITexture>();
		// An inset of -64,-32 with size 128x64 centres the rectangle on the object's position
		// instead of putting its corner there.
		texture.pixelInset = new Rect(-64, -32, 128, 64);
		texture.alpha = alpha;
		return obj;
	}

	/// <summary>
	/// A full-screen background, faded in from alpha 0.
	/// </summary>
	static GameObject Background(string name, GameObject parent)
	{
		GameObject obj = Gui(name, parent, 0.5f, 0.5f, 0);
		obj.tag = "bg";
		return obj;
	}

	static GUIText Text(string name, GameObject parent, float x, float y)
	{
		return Obj(name, parent, x, y).AddComponent<GUIText>();
	}

	static void Markers(GameObject parent, params string[] names)
	{
		foreach (string name in names)
			Obj(name, parent, 0, 0);
	}

	static void Demo()
	{
		GameObject wall = Obj("Wall", null, 0, 0);
		wall.AddComponent<Renderer>().material.SetFloat("_Opacity", 1);
		AnimationSequenceController animation = wall.AddComponent<AnimationSequenceController>();
		animation.numAnimationFrames = 8;
		animation.animationInterval = 0.1;
		// The eight textures, frame0 to frame7, match numAnimationFrames. At 0.1 s each, the eight
		// frames span 0.8 s.
		animation.textures = Enumerable.Range(0, 8).Select(i => new Texture { name = "frame" + i }).ToArray();
		wall.AddComponent<EVREREL_LightingMaterialController>();
		GameObject light = Obj("Light", null, 0, 5);
		// The shadow controller is given the Light component on the object at y 5, above the wall.
		wall.AddComponent<EVREREL_ShadowOpacityController>()._movableLight = light.AddComponent<Light>();

		GameObject plane = Obj("Plane", null, 0, 1);
		plane.AddComponent<MoveAlongSide>()._speed = 2;
		plane.AddComponent<RotatePlaneOnPress>()._degreesPerSecond = 90;

		GameObject camera = Obj("Camera", null, 0, 1);
		camera.AddComponent<Camera>();
		camera.AddComponent<MouseLook>();
		Obj("SceneLoader", null, 0, 0).AddComponent<LoadSceneFromInput>();
	}

	static void Menu()
	{
		GameObject root = Obj("MenuPage", null, 0, 0);
		MenuPage page = root.AddComponent<MenuPage>();
		Obj("XPositionLeft", root, -2, 0);
		Obj("XPositionRight", root, 2, 0);
		Obj("YPositionTop", root, 0, 2);
		Obj("YPositionBottom", root, 0, -2);
		Obj("M3DPosition", root, 0.5f, 0.75f);
		Obj("MPlayBtnPosition", root, 0.5f, 0.3f);
		Obj("pagedowndownposs", root, 0, -2);
		Obj("pageupupposs", root, 0, 2);
		Markers(root, "MTPosition", "MTPlanePosition", "LevelMainPos", "BottomBoxMainPos", "UgButtonsPos", "SettingPageUpPos",
			"SettingPageDownPos", "StorePageUpPos", "StorePageDownPos", "pagedownmainposs", "pageupmainposs");

		// Title page.
		page.mPageSetupObj = Obj("MainPage", root, 0, 0);
		Background("MenuBg", page.mPageSetupObj);
		Gui("MenuTitle", page.mPageSetupObj, 0.5f, 0.85f, 0);
		// At y 2 it sits above the screen. TapToRace's x of 2 below puts it off screen to the
		// right.
		Obj("MenuTitle3D", page.mPageSetupObj, 0.5f, 2);
		Gui("TapToRace", page.mPageSetupObj, 2, 0.3f);
		Gui("TitlePlane", page.mPageSetupObj, 0.5f, 0.55f, 0);
		Gui("HelpFrame", page.mPageSetupObj, 0.5f, 0.5f);
		Gui("MoreGames", page.mPageSetupObj, 0.9f, 0.1f);
		Text("TotalMoney", root, 0.8f, 0.95f);

		// Settings page: MenuPage parks its button off screen, so it never comes in.
		page.settingsup = Obj("SettingsUp", root, 0, 2);
		Gui("SettingFrame", page.settingsup, 0.5f, 0.5f);
		Gui("SettingTitle", page.settingsup, 0.5f, 0.85f);
		page.settingsdown = Obj("SettingsDown", root, 0, -2);
		Gui("SettingHomeBtn", page.settingsdown, 0.1f, 0.1f);

		// Level select: the strip holds two levels a screen, one screen for each x step of 1.
		Background("SelectLevelBg", root);
		// The select buttons at y 0.5 under this container start at world y 2.5, above the screen.
		// The Levels strip's buttons start at world y -1.5, below it.
		page.lvlselect = Obj("LevelSelect", root, 0, 2);
		Gui("lvlPrewBtn", page.lvlselect, 0.1f, 0.5f);
		Gui("lvlNextBtn", page.lvlselect, 0.9f, 0.5f);
		Gui("LevelBackBtn", page.lvlselect, 0.1f, 0.1f);
		page.Levels = Obj("Levels", root, 0, -2);
		for (int level = 1; level <= 12; level++)
		{
			// The division is integer, so each pair of levels shares one screen step. Level 1
			// gives 0 + 0.3 = 0.3, level 2 gives 0 + 0.7 = 0.7, level 3 gives 1 + 0.3 = 1.3, and
			// level 12 gives 5 + 0.7 = 5.7, making six screens.
			float x = (level - 1) / 2 + (level % 2 == 1 ? 0.3f : 0.7f);
			Gui("level" + level, page.Levels, x, 0.5f);
			// Level 1 gets no lock. The locks for levels 2 to 12 sit just above their buttons, at
			// y 0.6.
			if (level > 1)
				Obj("Lock" + level, page.Levels, x, 0.6f);
		}
		Obj("DownBox", root, 0, -2);

		// Plane select: the planes are 3D models; the play buttons wait below the screen.
		page.upgupage = Obj("UpgradePage", root, 0, 2);
		// The buttons, costs and locks for planes 2 to 5 share one spot and overlap. Plane 1 gets
		// none of them.
		for (int plane = 2; plane <= 5; plane++)
		{
			Gui("PlaneBuyBtn" + plane, page.upgupage, 0.5f, 0.2f);
			Gui("Plane" + plane + "Cost", page.upgupage, 0.5f, 0.32f);
			Gui("PlaneLock" + plane, page.upgupage, 0.5f, 0.7f);
		}
		Obj("UgDownBox", root, 0, -2);
		Obj("AirPlanes", root, 0, 5);
		GameObject buttons = Obj("UgButtons", root, 0, -2);
		Gui("UgHomeBtn", buttons, 0.1f, 0.2f);
		Gui("UgStoreButton", buttons, 0.3f, 0.1f);
		Gui("UgSettingBtn", buttons, 0.5f, 0.1f);
		Gui("UgMoreGamesBtn", buttons, 0.7f, 0.1f);
		Gui("UgPreviewbtn", buttons, 0.055f, 0.5f);
		Gui("UgNextbtn", buttons, 0.95f, 0.5f);
		// All five play buttons are stacked at y -1, below the screen, directly under root rather
		// than under a page container.
		for (int plane = 1; plane <= 5; plane++)
			Gui("PlanePlayBtn" + plane, root, 0.5f, -1);

		// Store.
		page.storeup = Obj("StoreUp", root, 0, 2);
		Gui("StoreMRBtn", page.storeup, 0.9f, 0.9f);
		page.storedown = Obj("StoreDown", root, 0, -2);
		Gui("StoreHomeBtn", page.storedown, 0.1f, 0.3f);
	}

	/// <summary>
	/// What both result pages hold: the markers, background, frame and title, and the panels that
	/// slide in from above and below.
	/// </summary>
	static GameObject ResultPage(string name, out GameObject up, out GameObject down)
	{
		GameObject root = Obj(name, null, 0, 0);
		// Here the four position markers sit at the root's origin, unlike the menu's, which sit at
		// ±2.
		Markers(root, "XPositionLeft", "XPositionRight", "YPositionTop", "YPositionBottom");
		Background("LCPageBg", root);
		Gui("LCPageFrame", root, 0.5f, 0.5f, 0);
		Gui("LCPageTitle", root, 0.5f, 0.9f);
		// These panels shift their contents by a screen. A child at y 0.75 in up sits at world y
		// 1.75, and one at 0.15 in down sits at -0.85.
		up = Obj("UpObjects", root, 0, 1);
		down = Obj("DownObjects", root, 0, -1);
		return root;
	}

	static void LevelComplete()
	{
		GameObject root = ResultPage("LevelComplete", out GameObject up, out GameObject down);
		LevelCompletePage page = root.AddComponent<LevelCompletePage>();
		page.LCPage = root;
		Markers(root, "NextBtnPos", "MoregamesPos");
		Gui("NextRaceBtn", root, 0.5f, -1);
		Gui("MoreGames", root, 0.9f, 0.9f);
		// Rank1 and Rank2 overlap at the same spot.
		Gui("Rank1", up, 0.5f, 0.75f);
		Gui("Rank2", up, 0.5f, 0.75f);
		page.lvlScoretxt = Text("LevelScoreText", up, 0.6f, 0.65f);
		page.timerScoretxt = Text("TimerScoreText", up, 0.6f, 0.6f);
		page.coinScoretxt = Text("CoinScoreText", up, 0.6f, 0.55f);
		page.bonusScoretext = Text("BonusScoreText", up, 0.6f, 0.5f);
		page.tScoretext = Text("TotalScoreText", up, 0.6f, 0.45f);
		Gui("RetryBtn", down, 0.3f, 0.15f);
		Gui("HomeBtn", down, 0.7f, 0.15f);
		// .guiTexture can't be null here, since Gui has just added one.
		page.lbBoardGui = Gui("LeaderboardBtn", down, 0.1f, 0.15f).guiTexture;
		page.achGui = Gui("AchievementsBtn", down, 0.9f, 0.15f).guiTexture;
		page.shareMe = Gui("ShareBtn", down, 0.5f, 0.15f).guiTexture;
	}

	static void LevelFail()
	{
		GameObject root = ResultPage("LevelFail", out GameObject up, out GameObject down);
		LevelFailPage page = root.AddComponent<LevelFailPage>();
		page.LCPage = root;
		// Retry and Home start below the screen at y -1, side by side at x 0.35 and 0.65.
		Gui("RetryBtn", root, 0.35f, -1);
		Gui("HomeBtn", root, 0.65f, -1);
		page.moregameGui = Gui("MoreGames", down, 0.9f, 0.1f).guiTexture;
		// Through the up panel's y of 1, all six images share world position (0.5, 1.7), above the
		// screen.
		foreach (string name in new[] { "Rank3", "Rank4", "Rank5", "RankTextImage", "TargetTextImage", "TimerTextImage" })
			Gui(name, up, 0.5f, 0.7f);
		page.tScoretext = Text("TotalScoreText", up, 0.5f, 0.5f);
	}
}
