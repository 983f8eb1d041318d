/*
 * Runs the menu scene: a title screen, a level picker, a plane carousel with play and buy buttons,
 * and settings and store panels, all built from GUITexture objects that iTween slides or fades on
 * and off screen. Start looks up every piece by name, hides the lock and purchase widgets, writes
 * missing plane flags to PlayerPrefs, loads the saved money, rescales the textures to the screen,
 * and then opens either the title or the level picker, depending on the static fromlvlcompage.
 * Update passes each left mouse press to ButtonsFuntionality, which tests the press against every
 * button's screen rect in turn, with no else-chaining. The static fields planenumber,
 * currentLevel, Money and UnlockAllPlanes carry the player's choices into the Loading scene. Two
 * coroutines clear the carousel and level-strip flags after one second, so each strip moves at
 * most one step per second.
 */
using UnityEngine;
using System.Collections;
using System;
public class MenuPage : MonoBehaviour {

    /// <summary>
    /// Queued by name 1.5 s after load, from Start and also from menuInAnimation, so on the title
    /// path it runs twice. It does nothing unless gameConfigs.mee tests true. It passes the menu
    /// page constant to runActions, hides the popup and bar at once, and hides them again 0.25 s
    /// later through HidGAndP.
    /// </summary>
    void MenuAdShow()
    {
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.MENU_page);
            gameConfigs.mee.hidePoup();
            gameConfigs.mee.hideGplusBar();
            print("runActions in menu");
            // Invoke takes the method name as a string, so renaming HidGAndP breaks this call
            // without a compile error.
            Invoke("HidGAndP", 0.25f);
        }
    }
    /// <summary>
    /// Has no check of its own on gameConfigs.mee. It is only queued from blocks that have just
    /// checked it, about a quarter second earlier.
    /// </summary>
    void HidGAndP()
    {
        gameConfigs.mee.hidePoup();
        gameConfigs.mee.hideGplusBar();
    }
    /// <summary>
    /// These statics live on the class, not the instance, so they keep their values across
    /// Application.LoadLevel. Start resets planenumber and currentLevel to 1, and reloads Money
    /// from PlayerPrefs.
    /// </summary>
    public static int planenumber = 1,currentLevel = 1,Money=0;
    /// <summary>
    /// Index i stands for plane i + 1. Only index 0 starts true. The rest are set by a buy or a
    /// play press, and none are read back from PlayerPrefs here.
    /// </summary>
    public static bool[] UnlockAllPlanes = { true, false, false, false, false };
    /// <summary>
    /// Serves only as the upper bound in the checks clickCount &lt; totallevels - 1 and
    /// lvlClickCount &lt; totallevels - 1, that is, below 9.
    /// </summary>
    int totallevels = 10;
    /// <summary>
    /// increase is the x step of the level strip for each lvlClickCount, and increasePlaneVal is
    /// the x step of the plane carousel for each clickCount. For example, clickCount 3 targets
    /// allPlanes at x 30.
    /// </summary>
    int increase = 1,increasePlaneVal = 10;
    public GameObject mPageSetupObj, settingsup, settingsdown, lvlselect, Levels,upgupage,storeup,storedown;
    /// <summary>
    /// Filled in Start from the children of each panel. allscreens holds every GUITexture under
    /// this object, and resolutionIndependent resizes them.
    /// </summary>
    GUITexture[] mPageSetup, settingsguiup, settingsguidown, lvlselectiongui, levelsgui, upgupgui, storeupgui, storedowngui,
        allscreens;
    GameObject xPosLeft, xPosRight, yPosTop, yPosBottom,ugBtnPos,m3DPos,
        mTitlePos,mPlayBtnPos,mTPlanePos,levelMainPos,bottomBoxMainPos,setPageUpPos,setPageDownPos,
        stoPageUpPos,stoPageDownPos,downdownposs,downmainposs,upupposs,upmainposs;
    int flightugcount;
    bool forupg;
    /// <summary>
    /// Scratch results of buttoncalculations, overwritten for each texture before
    /// resolutionIndependent builds that texture's inset from them.
    /// </summary>
    float xval,xdashval,ydashval,zval;
    static public float lvlcoins;
    bool menuPageBool, storePageBool, settingPageBool;
    /// <summary>
    /// clickCount is the carousel slot: 0 centres plane 1 and 4 centres plane 5. lvlClickCount is
    /// the level-strip offset: it starts at 0 and falls to -5 as the next button is pressed.
    /// </summary>
    int clickCount, lvlClickCount;
    public static int TimeScore;
    GameObject level1, level2, level3, level4, level5, level6, level7, level8, level9, level10, level11, level12;
    GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, lock11, lock12;
    GameObject flightupg1, flightupg2, flightupg3, flightupg4, flightupg5;
    GameObject p2Cost, p3Cost, p4Cost, p5Cost, p2buyBtn, p3buyBtn, p4buyBtn, p5buyBtn, p2lock, p3lock, p4lock, p5lock;
    GameObject pPlayBtn1, pPlayBtn2, pPlayBtn3, pPlayBtn4, pPlayBtn5;
    bool ugactive;
    public static int lvlscore, totalscore, coinsScore, bonusScore;
    bool gshardone;
    GameObject helpFrame, settingFrame, settingTitle;
    public static bool fromlvlcompage;
    /// <summary>
    /// btnsModeEnable and lvlbtnsModeEnable stay true for one second after a carousel or
    /// level-strip step, and presses on those arrows are ignored while they are set.
    /// </summary>
    bool onTimeclick, btnsModeEnable, lvlbtnsModeEnable;
    GameObject mTitle, mTitle3D, mTapToRacing, mTitlePlane, menuBg, selectLevelBg, slPrewBtn, slNextBtn, slDownBox,
        prevbtn, nextbtns, ugDownBox, ugBtns, ugHomeBtn, ugStoreBtn, ugtSettingBtn, allPlanes;
    GUIText moneyTxt;
    /// <summary>
    /// Indexed the same way as UnlockAllPlanes. Index 0, plane 1, is free, so a buy for plane n
    /// reads PlaneCost[n - 1].
    /// </summary>
    int[] PlaneCost = { 0, 45000, 65000, 100000, 125000 };
    // Use this for initialization
    void Start () {
        // Field defaults are fresh on every scene load because each reload creates a new instance,
        // but these statics would keep old values without these resets.
        onTimeclick = false;
        forupg = true;
        flightugcount = 1;
        currentLevel = 1;
        lvlcoins = 0;
        planenumber = 1;
        // GetComponentsInChildren without includeInactive returns only active children, so a
        // texture that is inactive at Start is neither collected nor rescaled.
        mPageSetup = mPageSetupObj.transform.GetComponentsInChildren<GUITexture>();
        storeupgui = storeup.transform.GetComponentsInChildren<GUITexture>();
        storedowngui = storedown.transform.GetComponentsInChildren<GUITexture>();
        upgupgui = upgupage.transform.GetComponentsInChildren<GUITexture>();
        settingsguidown = settingsdown.transform.GetComponentsInChildren<GUITexture>();
        settingsguiup = settingsup.transform.GetComponentsInChildren<GUITexture>();
        lvlselectiongui = lvlselect.transform.GetComponentsInChildren<GUITexture>();
        levelsgui = Levels.transform.GetComponentsInChildren<GUITexture>();
        allscreens = transform.GetComponentsInChildren<GUITexture>();
        // GameObject.Find matches active objects by exact name, so renaming or deactivating one of
        // these in the scene leaves the field null, and the first use of it throws.
        downdownposs = GameObject.Find("pagedowndownposs");
        downmainposs = GameObject.Find("pagedownmainposs");
        upupposs = GameObject.Find("pageupupposs");
        upmainposs = GameObject.Find("pageupmainposs");
        setPageUpPos = GameObject.Find("SettingPageUpPos");
        setPageDownPos = GameObject.Find("SettingPageDownPos");
        stoPageUpPos = GameObject.Find("StorePageUpPos");
        stoPageDownPos = GameObject.Find("StorePageDownPos");

        xPosLeft = GameObject.Find("XPositionLeft");
        xPosRight = GameObject.Find("XPositionRight");
        yPosTop = GameObject.Find("YPositionTop");
        yPosBottom = GameObject.Find("YPositionBottom");
        m3DPos = GameObject.Find("M3DPosition");
        mTitlePos = GameObject.Find("MTPosition");
        mPlayBtnPos = GameObject.Find("MPlayBtnPosition");
        mTPlanePos = GameObject.Find("MTPlanePosition");
        levelMainPos = GameObject.Find("LevelMainPos");
        bottomBoxMainPos = GameObject.Find("BottomBoxMainPos");
        helpFrame = GameObject.Find("HelpFrame");
        settingFrame = GameObject.Find("SettingFrame");
        settingTitle = GameObject.Find("SettingTitle");
        menuBg = GameObject.Find("MenuBg");
        mTitle = GameObject.Find("MenuTitle");
        mTitle3D = GameObject.Find("MenuTitle3D");        
        mTapToRacing = GameObject.Find("TapToRace");
        mTitlePlane = GameObject.Find("TitlePlane");
        selectLevelBg = GameObject.Find("SelectLevelBg");
        slNextBtn = GameObject.Find("lvlNextBtn");
        slPrewBtn = GameObject.Find("lvlPrewBtn");
        Levels = GameObject.Find("Levels");
        slDownBox = GameObject.Find("DownBox");
        level1 = GameObject.Find("level1");
        level2 = GameObject.Find("level2");
        level3 = GameObject.Find("level3");
        level4 = GameObject.Find("level4");
        level5 = GameObject.Find("level5");
        level6 = GameObject.Find("level6");
        level7 = GameObject.Find("level7");
        level8 = GameObject.Find("level8");
        level9 = GameObject.Find("level9");
        level10 = GameObject.Find("level10");
        level11 = GameObject.Find("level11");
        level12 = GameObject.Find("level12");
        lock2 = GameObject.Find("Lock2");
        lock3 = GameObject.Find("Lock3");
        lock4 = GameObject.Find("Lock4");
        lock5 = GameObject.Find("Lock5");
        lock6 = GameObject.Find("Lock6");
        lock7 = GameObject.Find("Lock7");
        lock8 = GameObject.Find("Lock8");
        lock9 = GameObject.Find("Lock9");
        lock10 = GameObject.Find("Lock10");
        lock11 = GameObject.Find("Lock11");
        lock12 = GameObject.Find("Lock12");
        allPlanes = GameObject.Find("AirPlanes");
        ugHomeBtn = GameObject.Find("UgHomeBtn");
        ugStoreBtn = GameObject.Find("UgStoreButton");
        // GUITexture positions are in viewport units, so x 1000000 puts these buttons far outside
        // the screen. Their rects are still tested on each click but can never contain a press.
        ugStoreBtn.transform.position = new Vector3(1000000, 100000, -100);
        ugtSettingBtn = GameObject.Find("UgSettingBtn");
        ugtSettingBtn.transform.position = new Vector3(1000000, 100000, -100);
        GameObject morgamesbtn1 = GameObject.Find("UgMoreGamesBtn");
        morgamesbtn1.transform.position = new Vector3(100000, 100000, -100);
        ugDownBox = GameObject.Find("UgDownBox");
        prevbtn = GameObject.Find("UgPreviewbtn");
        nextbtns = GameObject.Find("UgNextbtn");
        ugBtns = GameObject.Find("UgButtons");
        ugBtnPos = GameObject.Find("UgButtonsPos");
        p2Cost = GameObject.Find("Plane2Cost");
        p3Cost = GameObject.Find("Plane3Cost");
        p4Cost = GameObject.Find("Plane4Cost");
        p5Cost = GameObject.Find("Plane5Cost");
        p2buyBtn = GameObject.Find("PlaneBuyBtn2");
        p3buyBtn = GameObject.Find("PlaneBuyBtn3");
        p4buyBtn = GameObject.Find("PlaneBuyBtn4");
        p5buyBtn = GameObject.Find("PlaneBuyBtn5");
        p2lock = GameObject.Find("PlaneLock2");
        p3lock = GameObject.Find("PlaneLock3");
        p4lock = GameObject.Find("PlaneLock4");
        p5lock = GameObject.Find("PlaneLock5");
        pPlayBtn1 = GameObject.Find("PlanePlayBtn1");
        pPlayBtn2 = GameObject.Find("PlanePlayBtn2");
        pPlayBtn3 = GameObject.Find("PlanePlayBtn3");
        pPlayBtn4 = GameObject.Find("PlanePlayBtn4");
        pPlayBtn5 = GameObject.Find("PlanePlayBtn5");
        // Clears all lock, cost and buy widgets before anything is shown. Only plane 1's play
        // button is active at first.
        UgPlaneObjects();
        pPlayBtn1.SetActive(true);                      
        // Both strips start at their first item, so their previous arrows are parked at viewport x
        // -2, off the left edge.
        iTween.MoveTo(slPrewBtn, iTween.Hash("x", -2, "time", 0.05, "easetype", "easeOutExpo"));
        iTween.MoveTo(prevbtn, iTween.Hash("x", -2, "time", 0.05, "easetype", "easeOutExpo"));
        iTween.FadeTo(helpFrame, iTween.Hash("alpha", 0, "time", 0.6, "delay", .01, "easetype", "easeOutExpo"));
        // Every level lock is hidden whatever the progress is. Access is decided when a level is
        // tapped, by comparing its number with TotalUnlockedLevs.
        lock2.gameObject.SetActive(false);
        lock3.gameObject.SetActive(false);
        lock4.gameObject.SetActive(false);
        lock5.gameObject.SetActive(false);
        lock6.gameObject.SetActive(false);
        lock7.gameObject.SetActive(false);
        lock8.gameObject.SetActive(false);
        lock9.gameObject.SetActive(false);
        lock10.gameObject.SetActive(false);
        lock11.gameObject.SetActive(false);
        lock12.gameObject.SetActive(false);
        // fromlvlcompage is a static that this class never sets. When it is true, the title is
        // skipped and the level picker opens directly, and it stays true across a reload of this
        // scene.
        if (fromlvlcompage)
        {
            ugactive = true;
            selectLevelInAnimation();
        }
        else
		{
	        menuInAnimation();
        }
        UnlockAllPlanes[0] = true;
        print("plane2 unlocking......");
        p2Cost.SetActive(false);
        p2lock.SetActive(false);
        p2buyBtn.SetActive(false);
        p3Cost.SetActive(false);
        p3lock.SetActive(false);
        p3buyBtn.SetActive(false);
        p4Cost.SetActive(false);
        p4lock.SetActive(false);
        p4buyBtn.SetActive(false);
        p5Cost.SetActive(false);
        p5lock.SetActive(false);
        p5buyBtn.SetActive(false);
        // A plane not saved yet is saved as not bought, so the carousel shows its purchase panel.
        foreach (string planeKey in new string[] { GameEnums.PlaneNumber2, GameEnums.PlaneNumber3, GameEnums.PlaneNumber4, GameEnums.PlaneNumber5 })
        {
            if (PlayerPrefs.GetString(planeKey) == string.Empty)
            {
                PlayerPrefs.SetString(planeKey, "false");
            }
        }
        // GetInt returns 0 when the key has never been saved, so a new player starts with no
        // money.
        Money = PlayerPrefs.GetInt(GameEnums.totmoney);
        moneyTxt = GameObject.Find("TotalMoney").guiText;
        // The font scales with width through integer division. At 1280 pixels wide, 1280 / 35
        // gives 36.
        moneyTxt.fontSize = (Screen.width) / 35;
        moneyTxt.text = string.Empty + Money;
        print("Total money : " + Money);
        // Must run after allscreens is filled and only once, because it computes each size from
        // the texture's current pixelInset.
        resolutionIndependent();
        Invoke("MenuAdShow", 1.5f);
    }
    /// <summary>
    /// Turns off all purchase widgets for planes 2 to 5. Each carousel step calls this first and
    /// then turns on only the set for the plane now in the centre.
    /// </summary>
    void UgPlaneObjects()
    {
        print("disable all objects................");
        p2Cost.SetActive(false);
        p3Cost.SetActive(false);
        p4Cost.SetActive(false);
        p5Cost.SetActive(false);
        p2buyBtn.SetActive(false);
        p3buyBtn.SetActive(false);
        p4buyBtn.SetActive(false);
        p5buyBtn.SetActive(false);
        p2lock.SetActive(false);
        p3lock.SetActive(false);
        p4lock.SetActive(false);
        p5lock.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
		
		// Only the frame in which the left button goes down counts, so holding it does not repeat
		// a press.
		if (Input.GetMouseButtonDown(0)) {
			ButtonsFuntionality (Input.mousePosition);
		}		
	}
	/// <summary>
	/// Fades the background, title and plane in, drops the 3D title to m3DPos after one second, and
	/// slides the tap button to mPlayBtnPos after 1.2 s. It also queues MenuAdShow.
	/// </summary>
	void menuInAnimation(){
		iTween.FadeTo(menuBg.gameObject,iTween.Hash("alpha",0.5f,"time",0.4,"delay",.1f,"easetype","easeInExpo"));
		iTween.FadeTo(mTitle.gameObject,iTween.Hash("alpha",0.5f,"time",0.7,"delay",.1f,"easetype","easeInExpo"));
        iTween.MoveTo(mTitle3D.gameObject, iTween.Hash("y", m3DPos.transform.position.y, "time",1, "delay",1, "easetype", "easeOutExpo"));
        iTween.MoveTo(mTapToRacing.gameObject,iTween.Hash("x",mPlayBtnPos.transform.position.x,"time",1,"delay",1.2,"easetype","easeOutExpo"));
		iTween.FadeTo(mTitlePlane.gameObject,iTween.Hash("alpha",0.5f,"time",0.1,"delay",1,"easetype","easeInExpo"));	
        Invoke("MenuAdShow", 1.5f);
	}
	/// <summary>
	/// Sends each title piece to the off-screen anchors, bottom for the 3D title and right for the
	/// tap button, and fades the rest to alpha 0, all within about 0.6 s.
	/// </summary>
	void menuOutAnimation(){
		iTween.FadeTo(mTitle.gameObject,iTween.Hash("alpha",0,"time",.2,"delay",.1f,"easetype","easeInExpo"));
		iTween.MoveTo(mTitle3D.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",0.3,"delay",0.3,"easetype","easeOutExpo"));
        iTween.MoveTo(mTapToRacing.gameObject,iTween.Hash("x",xPosRight.transform.position.x,"time",0.3,"delay",0.3,"easetype","easeOutExpo"));
		iTween.FadeTo(mTitlePlane.gameObject,iTween.Hash("alpha",0,"time",0.1,"delay",0.1,"easetype","easeInExpo"));
		iTween.FadeTo(menuBg.gameObject,iTween.Hash("alpha",0,"time",.2,"delay",.1f,"easetype","easeInExpo"));
	}
	/// <summary>
	/// Slides in the level select panels and queues the level-complete ad 1.2 seconds later. Like
	/// MenuAdShow, the ad calls run only when gameConfigs.mee exists.
	/// </summary>
	void selectLevelInAnimation(){
		// The header, the level strip and the bottom box arrive together after a 0.5 s delay that
		// leaves time for menuOutAnimation, started in the same click, to clear the title.
		iTween.FadeTo(selectLevelBg.gameObject,iTween.Hash("alpha",0.5f,"time",0.4,"delay",.1f,"easetype","easeInExpo"));
		iTween.MoveTo(lvlselect.gameObject,iTween.Hash("y",levelMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(Levels.gameObject,iTween.Hash("y",levelMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
        iTween.MoveTo(slDownBox.gameObject, iTween.Hash("y", bottomBoxMainPos.transform.position.y, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        Invoke("LevelComAd", 1.2f);
        if (gameConfigs.mee)
        {
            gameConfigs.mee.hideGplusBar();
            gameConfigs.mee.hidePoup();
        }
        // MenuAD only writes a log line.
        MenuAD();
	}
    /// <summary>
    /// Queued by selectLevelInAnimation. It passes the level-complete page constant to runActions,
    /// and like MenuAdShow it hides the popup and bar twice.
    /// </summary>
    void LevelComAd()
    {
        print(" add in Level complete");
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
            gameConfigs.mee.hidePoup();
            gameConfigs.mee.hideGplusBar();
            Invoke("HidGAndP", 0.25f);
        }
    }
	/// <summary>
	/// Undoes selectLevelInAnimation: the header rises to yPosTop, and the strip and box drop to
	/// yPosBottom.
	/// </summary>
	void selectLevelOutAnimation(){
		iTween.FadeTo(selectLevelBg.gameObject,iTween.Hash("alpha",0,"time",.2,"delay",.1f,"easetype","easeInExpo"));
		iTween.MoveTo(lvlselect.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",1,"delay",0.1,"easetype","easeOutExpo"));
		iTween.MoveTo(Levels.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",1,"delay",0.1,"easetype","easeOutExpo"));
        iTween.MoveTo(slDownBox.gameObject, iTween.Hash("y",yPosBottom.transform.position.y, "time", 1, "delay", 0.1, "easetype", "easeOutExpo"));
    }
   	/// <summary>
   	/// ugactive becomes true one second after the page starts to slide in. The plane row moves to y
   	/// 0 and the buttons move to ugBtnPos.
   	/// </summary>
   	void upgradeInAnimation(){
        
        StartCoroutine("forupgactive");
		iTween.MoveTo(upgupage.gameObject,iTween.Hash("y",levelMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(ugDownBox.gameObject,iTween.Hash("y",bottomBoxMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(allPlanes.gameObject,iTween.Hash("y",0,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(ugBtns.gameObject,iTween.Hash("y",ugBtnPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
        // clickCount is 0 on a fresh scene, so the first visit raises plane 1's play button to y
        // 0.5 after one second. When the carousel is on another slot, the play buttons are left
        // where they are.
        if (clickCount == 0)
        {
            iTween.MoveTo(pPlayBtn1.gameObject, iTween.Hash("y",0.5f, "time", 0.01, "delay", 1, "easetype", "easeOutExpo"));
            SelectPlaneAD();
        }       		
	}
	/// <summary>
	/// The plane row goes to y 5 and plane 1's play button to y -1, both off screen, and the other
	/// panels slide out over 3 s.
	/// </summary>
	void upgradeOutAnimation(){
		iTween.MoveTo(upgupage.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",3,"delay",.1,"easetype","easeOutExpo"));
		iTween.MoveTo(ugDownBox.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",3,"delay",.2,"easetype","easeOutExpo"));
		iTween.MoveTo(allPlanes.gameObject,iTween.Hash("y",5,"time",0.1,"delay",0.2,"easetype","easeOutExpo"));
		iTween.MoveTo(ugBtns.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",3,"delay",.3,"easetype","easeOutExpo"));
       
        iTween.MoveTo(pPlayBtn1.gameObject, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
    }
	/// <summary>
	/// Settings slides to its anchors. Like storeInAnimation, it uses a 0.5 s delay so the page
	/// leaving in the same click can move away first.
	/// </summary>
	void settingInAnimation(){
        iTween.MoveTo(settingsup.gameObject, iTween.Hash("y", setPageUpPos.transform.position.y, "time",1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(settingsdown.gameObject, iTween.Hash("y", setPageDownPos.transform.position.y, "time",1, "delay", 0.5, "easetype", "easeOutExpo"));
    }
	void settingOutAnimation(){
		iTween.MoveTo(settingsup.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(settingsdown.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	}
	/// <summary>
	/// Shows the two halves of the store and calls SelectLVAD, which only logs.
	/// </summary>
	void storeInAnimation(){
		iTween.MoveTo(storeup.gameObject,iTween.Hash("y",stoPageUpPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(storedown.gameObject,iTween.Hash("y",stoPageDownPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		SelectLVAD();
	}
	void storeOutAnimation(){
		iTween.MoveTo(storeup.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(storedown.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
    }
	/// <summary>
	/// Tests every button against one press position. GetScreenRect and Input.mousePosition both
	/// use pixels from the bottom-left corner, so no conversion is needed. Every block is tested on
	/// its own, and a button parked off screen can never match.
	/// </summary>
	void ButtonsFuntionality(Vector2 position){      
        if (mTapToRacing.guiTexture.GetScreenRect().Contains(position))
        {
            menuPageBool = true;
            menuOutAnimation();
            selectLevelInAnimation();
        }
        // Found by name on each click. Reloading the MenuPage scene is how every home and back
        // button returns, because the new instance runs Start again.
        if (GameObject.Find("LevelBackBtn").guiTexture.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("MenuPage");
        }   
        if (ugStoreBtn.guiTexture.GetScreenRect().Contains(position))
        {  
            iTween.MoveTo(pPlayBtn1.gameObject, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
            upgradeOutAnimation();
            storeInAnimation();
        }
        if (ugHomeBtn.guiTexture.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("MenuPage");
        }
        if (ugtSettingBtn.guiTexture.GetScreenRect().Contains(position))
        {
            iTween.MoveTo(pPlayBtn1.gameObject, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
            upgradeOutAnimation();
            settingInAnimation();
        }
        if (GameObject.Find("SettingHomeBtn").guiTexture.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("MenuPage");
        }
        if (GameObject.Find("StoreHomeBtn").guiTexture.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("MenuPage");
        }
        // Plane 1 needs no unlock. The scene to play is built from currentLevel, so level 3 sends
        // "level3" to Loading.
        if (pPlayBtn1.guiTexture.GetScreenRect().Contains(position))
        {
            PlayerPrefs.SetString(GameEnums.PlaneNumber1, "true");
            Loading.levelName = "level" + currentLevel;
            Application.LoadLevel("Loading");
            planenumber = 1;
        }
        // Planes 2 to 5 can start only when their saved flag is exactly "true", the value written
        // when the plane is bought. A play button lowered to y -1 is off screen and cannot be hit.
        if (pPlayBtn2.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber2) == "true")
        {
            planenumber = 2;
            UnlockAllPlanes[1] = true;
            Loading.levelName = "level" + currentLevel;
            Application.LoadLevel("Loading");
        }
        if (pPlayBtn3.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber3) == "true")
        {
            planenumber = 3;
            UnlockAllPlanes[2] = true;
            Loading.levelName = "level" + currentLevel;
            Application.LoadLevel("Loading");
        }
        if (pPlayBtn4.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber4) == "true")
        {
            planenumber = 4;
            UnlockAllPlanes[3] = true;
            Loading.levelName = "level" + currentLevel;
            Application.LoadLevel("Loading");
        }
        if (pPlayBtn5.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber5) == "true")
        {
            planenumber = 5;
            UnlockAllPlanes[4] = true;
            Loading.levelName = "level" + currentLevel;
            Application.LoadLevel("Loading");
        }
        // Steps the carousel one slot left. The one-second flag blocks another step until the
        // coroutine clears it.
        if (prevbtn.guiTexture.GetScreenRect().Contains(position) && !btnsModeEnable)
        {
            btnsModeEnable = true;
            StartCoroutine("NavigationBtnsEnable");
            clickCount--;
            print("Click count..... : " + clickCount);
            // Reaching 3 from 4 means the last plane is no longer centred, so the next arrow comes
            // back to x 0.95.
            if (clickCount == 3)
            {               
                iTween.MoveTo(nextbtns, iTween.Hash("x", 0.95f, "time", 0.05, "easetype", "easeOutExpo"));
            }
            // At x 0 the carousel is already at plane 1 and does not move. From a settled x of 20,
            // this step targets 20 - 10 = 10, and at slot 0 the previous arrow is parked off
            // screen again.
            if (allPlanes.transform.position.x != 0)
            {
                if (clickCount == 0)
                {
                    iTween.MoveTo(prevbtn, iTween.Hash("x", -2, "time", 0.05, "easetype", "easeOutExpo"));
                }
                if (clickCount < -1)
                {
                    iTween.MoveTo(allPlanes, iTween.Hash("x", clickCount * increasePlaneVal, "time", 0.8, "easetype", "easeOutExpo"));
                }
                else
                {
                    iTween.MoveTo(allPlanes, iTween.Hash("x", allPlanes.transform.position.x - increasePlaneVal, "time", 0.8, "easetype", "easeOutExpo"));
                }
                
            }
            // For the plane now centred, plane clickCount + 1, this shows either its play button
            // or, if its saved flag is "false", its lock, cost and buy button. It then lowers the
            // play button of the plane just left, plane clickCount + 2. For example, stepping back
            // to slot 1 shows plane 2's controls and lowers pPlayBtn3.
            if (clickCount == 0)
            {  
                UgPlaneObjects();                                          
               iTween.MoveTo(pPlayBtn2, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
               iTween.MoveTo(pPlayBtn1, iTween.Hash("y", 0.5, "time", 0.01, "delay", 0.2, "easetype", "easeOutExpo"));
            }
            if (clickCount == 1)
            {
                if (PlayerPrefs.GetString(GameEnums.PlaneNumber2) == "false")
                {
                    UgPlaneObjects();
                    p2lock.SetActive(true);
                    p2Cost.SetActive(true);
                    p2buyBtn.SetActive(true);
                    iTween.MoveTo(pPlayBtn3, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));  
                }
                else
                {
                    UgPlaneObjects();
                    iTween.MoveTo(pPlayBtn3, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                    iTween.MoveTo(pPlayBtn2, iTween.Hash("y", 0.5, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                }        
            }
            if (clickCount == 2)
            {  
                if (PlayerPrefs.GetString(GameEnums.PlaneNumber3) == "false")
                {
                    UgPlaneObjects();
                    p3lock.SetActive(true);
                    p3Cost.SetActive(true);
                    p3buyBtn.SetActive(true);
                    iTween.MoveTo(pPlayBtn4, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                }
                else
                {
                    UgPlaneObjects();
                    iTween.MoveTo(pPlayBtn4, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                    iTween.MoveTo(pPlayBtn3, iTween.Hash("y", 0.5, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                }
            }
            if (clickCount == 3)
            {  
                if (PlayerPrefs.GetString(GameEnums.PlaneNumber4) == "false")
                {
                    UgPlaneObjects();
                    p4lock.SetActive(true);
                    p4Cost.SetActive(true);
                    p4buyBtn.SetActive(true);
                    iTween.MoveTo(pPlayBtn5, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                }
                else
                {
                    UgPlaneObjects();
                    iTween.MoveTo(pPlayBtn5, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                    iTween.MoveTo(pPlayBtn4, iTween.Hash("y", 0.5, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                }
            }
        }
       
        // Steps the carousel one slot right and sets the same one-second flag as the previous
        // arrow.
        if (nextbtns.guiTexture.GetScreenRect().Contains(position) && !btnsModeEnable)
        {      
            btnsModeEnable = true;
            StartCoroutine("NavigationBtnsEnable");
            clickCount++;
            print("clickCount...." + clickCount);
            // Inside this branch the previous arrow is shown. At slot 4 the next arrow moves to x
            // 2, off screen, which limits the carousel to slots 0 to 4. The row targets clickCount
            // × 10, so slot 2 goes to x 20, unless it already sits at 40.
            if (clickCount < totallevels - 1)
            {             
                prevbtn.SetActive(true);
                iTween.MoveTo(prevbtn, iTween.Hash("x", 0.055f, "time", 0.05, "easetype", "easeOutExpo"));
                if (clickCount == 4)
                {
                    iTween.MoveTo(nextbtns, iTween.Hash("x", 2, "time", 0.1, "easetype", "easeOutExpo"));
                }
                if (allPlanes.transform.position.x != 40)
                {
                    iTween.MoveTo(allPlanes, iTween.Hash("x", clickCount * increasePlaneVal, "time", 0.6, "easetype", "easeOutExpo"));
                }
            }
            // The mirror of the previous-arrow cases. The centred plane is clickCount + 1 and the
            // plane just left is clickCount, so slot 2 shows plane 3's play button or buy set and
            // lowers pPlayBtn2.
            if (clickCount == 1)
            {
                if (PlayerPrefs.GetString(GameEnums.PlaneNumber2) == "false")
                {
                    UgPlaneObjects();
                    p2lock.SetActive(true);
                    p2Cost.SetActive(true);
                    p2buyBtn.SetActive(true);
                    iTween.MoveTo(pPlayBtn1, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                }
                else
                {
                    UgPlaneObjects();
                    iTween.MoveTo(pPlayBtn1, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                    iTween.MoveTo(pPlayBtn2, iTween.Hash("y", 0.5, "time", 0.01, "delay", .1, "easetype", "easeOutExpo"));
                }
            }
           
            if (clickCount == 2)
            {
                print("nextBtn plane 2.........");
                if (PlayerPrefs.GetString(GameEnums.PlaneNumber3) == "false")
                {
                    UgPlaneObjects();
                    p3lock.SetActive(true);
                    p3Cost.SetActive(true);
                    p3buyBtn.SetActive(true);
                    iTween.MoveTo(pPlayBtn2, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                }
                else
                {
                    UgPlaneObjects();
                    iTween.MoveTo(pPlayBtn2, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                    iTween.MoveTo(pPlayBtn3, iTween.Hash("y", 0.5, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                }
            }
            if (clickCount == 3)
            {
                print("nextBtn plane 3.........");
                if (PlayerPrefs.GetString(GameEnums.PlaneNumber4) == "false")
                {
                    UgPlaneObjects();
                    p4lock.SetActive(true);
                    p4Cost.SetActive(true);
                    p4buyBtn.SetActive(true);
                    iTween.MoveTo(pPlayBtn3, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                }
                else
                {
                    UgPlaneObjects();
                    iTween.MoveTo(pPlayBtn3, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                    iTween.MoveTo(pPlayBtn4, iTween.Hash("y", 0.5, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                }
            }
            if (clickCount == 4)
            {
                print("nextBtn plane 4.........");
                if (PlayerPrefs.GetString(GameEnums.PlaneNumber5) == "false")
                {
                    UgPlaneObjects();
                    p5lock.SetActive(true);
                    p5Cost.SetActive(true);
                    p5buyBtn.SetActive(true);                    
                    iTween.MoveTo(pPlayBtn4, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                }
                else
                {
                    print("play btn..........");
                    UgPlaneObjects();
                    iTween.MoveTo(pPlayBtn4, iTween.Hash("y", -1f, "time", 0.01, "delay", 0.01, "easetype", "easeOutExpo"));
                    iTween.MoveTo(pPlayBtn5, iTween.Hash("y", 0.5, "time", 0.01, "delay", 0.1, "easetype", "easeOutExpo"));
                }
            }
        }
 
        // The level strip runs in the other direction: this arrow raises lvlClickCount toward 0
        // and moves the strip right. When the count reaches -4, coming back from the far end, the
        // next arrow returns to x 0.9.
        if (slPrewBtn.guiTexture.GetScreenRect().Contains(position) && !lvlbtnsModeEnable)
        {
            lvlbtnsModeEnable = true;
            StartCoroutine("lvlNaviBtnsEnable");
            lvlClickCount++;

            if (lvlClickCount == -4)
            {
                iTween.MoveTo(slNextBtn, iTween.Hash("x", 0.9f, "time", 0.05, "easetype", "easeOutExpo"));
            }
            // With a target of lvlClickCount × 1, a count of -2 sends the strip to x -2. At 0 the
            // previous arrow hides again, and at x 0 the strip is already at its start.
            if (Levels.transform.position.x != 0)
            {
                if (lvlClickCount == 0)
                {
                    iTween.MoveTo(slPrewBtn, iTween.Hash("x", -2, "time", 0.05, "easetype", "easeOutExpo"));
                }
                if (lvlClickCount < 1)
                {
                    iTween.MoveTo(Levels, iTween.Hash("x", lvlClickCount * increase, "time", 0.8, "easetype", "easeOutExpo"));
                }
                else {
                    iTween.MoveTo(Levels, iTween.Hash("x", Levels.transform.position.x + increase, "time", 0.8, "easetype", "easeOutExpo"));
                }
            }
        }
        
        // Lowers lvlClickCount and shows the previous arrow. At -5 the next arrow moves to x -2,
        // so the strip covers offsets 0 to -5. The strip is not moved when it already sits at x
        // -5.
        if (slNextBtn.guiTexture.GetScreenRect().Contains(position) && !lvlbtnsModeEnable)
        {
            lvlbtnsModeEnable = true;
            StartCoroutine("lvlNaviBtnsEnable");
            lvlClickCount--;
            if (lvlClickCount < totallevels - 1)
            {
                iTween.MoveTo(slPrewBtn, iTween.Hash("x", 0.1f, "time", 0.05, "easetype", "easeOutExpo"));
                if (lvlClickCount == -5)
                {    
                    iTween.MoveTo(slNextBtn, iTween.Hash("x", -2, "time", 0.05, "easetype", "easeOutExpo"));
                }
                if (Levels.transform.position.x != -5)
                {
                    iTween.MoveTo(Levels, iTween.Hash("x", lvlClickCount * increase, "time", 0.6, "easetype", "easeOutExpo"));
                }                
            }
        }
        // Level 1 is always open. Tapping a level sets currentLevel, which the play buttons later
        // use for the scene name, and moves from the level picker to the plane carousel.
        if (level1.guiTexture.GetScreenRect().Contains(position))
        {
            currentLevel = 1;
            selectLevelOutAnimation();               
            upgradeInAnimation();               
        }
        // Each level n opens only if TotalUnlockedLevs is at least n. With a saved value of 3,
        // level 3 opens the carousel and level 4 opens the store. When nothing has been saved, the
        // value reads as 0, so only level 1 opens.
        if (level2.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2)
            {
                currentLevel = 2;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {
                selectLevelOutAnimation();                                
                storeInAnimation();                  
            }
        }
        if (level3.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3)
            {
                currentLevel = 3;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {
                selectLevelOutAnimation();                  
                storeInAnimation();
            }
        }
        if (level4.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4)
            {
                currentLevel = 4;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {
                selectLevelOutAnimation();                  
                storeInAnimation();
            }
        }
        if (level5.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5)
            {
                currentLevel = 5;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {
                selectLevelOutAnimation();                   
                storeInAnimation();
            }
        }
        if (level6.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6)
            {
                currentLevel = 6;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {
                selectLevelOutAnimation();                  
                storeInAnimation();
            }
        }
        if (level7.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7)
            {
                currentLevel = 7;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {
                selectLevelOutAnimation();                   
                storeInAnimation();
            }
        }
        if (level8.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8)
            {
                currentLevel = 8;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {                   
                selectLevelOutAnimation();                   
                storeInAnimation();
            }
        }
        if (level9.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9)
            {
                currentLevel = 9;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {                   
                selectLevelOutAnimation();                    
                storeInAnimation();
            }
        }
        if (level10.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10)
            {
                currentLevel = 10;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {                    
                selectLevelOutAnimation();                 
                storeInAnimation();
            }
        }
        if (level11.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 11)
            {
                currentLevel = 11;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {                    
                selectLevelOutAnimation();                  
                storeInAnimation();
            }
        }
        if (level12.guiTexture.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 12)
            {
                currentLevel = 12;
                selectLevelOutAnimation();
                upgradeInAnimation();
            }
            else
            {                   
                selectLevelOutAnimation();                  
                storeInAnimation();
            }
        }
        
        // activeInHierarchy is checked because an inactive GUITexture still reports its rect.
        // Without the check, a hidden buy button could take a purchase. For example, with 50000
        // money, buying plane 2 for 45000 leaves 5000.
        if (p2buyBtn.guiTexture.GetScreenRect().Contains(position) && p2buyBtn.activeInHierarchy == true)
        {
            if (Money >= PlaneCost[1] && PlayerPrefs.GetString(GameEnums.PlaneNumber2) == "false")
            {
                Money = Money - PlaneCost[1];
                UnlockAllPlanes[1] = true;

                // The money is saved and then read back, so the label shows the stored value.
                // Afterwards the buy set hides and plane 2's play button rises after 0.2 s.
                PlayerPrefs.SetString(GameEnums.PlaneNumber2, "true");
                PlayerPrefs.SetInt(GameEnums.totmoney, Money);
                Money = PlayerPrefs.GetInt(GameEnums.totmoney);
                moneyTxt.text = Money.ToString();
                p2lock.SetActive(false);
                p2Cost.SetActive(false);
                p2buyBtn.SetActive(false);
                iTween.MoveTo(pPlayBtn2, iTween.Hash("y", 0.5f, "time", 0.01, "delay", 0.2, "easetype", "easeOutExpo"));
            }
            else
            {
                print("UnlockAllPlanes : else ");
                upgradeOutAnimation();
                storeInAnimation();
            }
        }
        // Planes 3 to 5 decide with the in-memory UnlockAllPlanes entry. Plane 2 decides with its
        // saved PlayerPrefs string.
        if (p3buyBtn.guiTexture.GetScreenRect().Contains(position) && p3buyBtn.activeInHierarchy == true)
        {
            
            // Rank of a one-dimensional array is 1, so this log line always prints 1.
            print(" ::::::::: " + UnlockAllPlanes.Rank);
            if (UnlockAllPlanes[2] == false && Money >= PlaneCost[2])
            {
                Money = Money - PlaneCost[2];
                UnlockAllPlanes[2] = true;
                PlayerPrefs.SetString(GameEnums.PlaneNumber3, "true");
                PlayerPrefs.SetInt(GameEnums.totmoney, Money);
                Money = PlayerPrefs.GetInt(GameEnums.totmoney);
                moneyTxt.text = Money.ToString();
                p3lock.SetActive(false);
                p3Cost.SetActive(false);
                p3buyBtn.SetActive(false);
                iTween.MoveTo(pPlayBtn3, iTween.Hash("y", 0.5f, "time", 0.01, "delay", 0.2, "easetype", "easeOutExpo"));
            }
            else
            {
                print("UnlockAllPlanes : else ");
                upgradeOutAnimation();
                storeInAnimation();
            }
        }
        if (p4buyBtn.guiTexture.GetScreenRect().Contains(position) && p4buyBtn.activeInHierarchy == true)
        {
            
            print(" ::::::::: " + UnlockAllPlanes.Rank);
            if (UnlockAllPlanes[3] == false && Money >= PlaneCost[3])
            {
                Money = Money - PlaneCost[3];
                UnlockAllPlanes[3] = true;
                PlayerPrefs.SetString(GameEnums.PlaneNumber4, "true");
                PlayerPrefs.SetInt(GameEnums.totmoney, Money);
                Money = PlayerPrefs.GetInt(GameEnums.totmoney);
                moneyTxt.text = Money.ToString();
                p4lock.SetActive(false);
                p4Cost.SetActive(false);
                p4buyBtn.SetActive(false);
                iTween.MoveTo(pPlayBtn4, iTween.Hash("y", 0.5f, "time", 0.01, "delay", 0.2, "easetype", "easeOutExpo"));
            }
            else
            {
                print("UnlockAllPlanes : else ");
                upgradeOutAnimation();
                storeInAnimation();
            }
        }
        if (p5buyBtn.guiTexture.GetScreenRect().Contains(position) && p5buyBtn.activeInHierarchy == true)
        {
            
            if (UnlockAllPlanes[4] == false && Money >= PlaneCost[4])
            {
                Money = Money - PlaneCost[4];
                UnlockAllPlanes[4] = true;
                PlayerPrefs.SetString(GameEnums.PlaneNumber5, "true");
                PlayerPrefs.SetInt(GameEnums.totmoney, Money);
                Money = PlayerPrefs.GetInt(GameEnums.totmoney);
                moneyTxt.text = Money.ToString();
                p5lock.SetActive(false);
                p5Cost.SetActive(false);
                p5buyBtn.SetActive(false);
                iTween.MoveTo(pPlayBtn5, iTween.Hash("y", 0.5f, "time", 0.01, "delay", 0.2, "easetype", "easeOutExpo"));
            }
            else
            {
                print("UnlockAllGuns : else ");
                upgradeOutAnimation();
                storeInAnimation();
            }
        }
        // Looked up by name on every press because these buttons may be absent.
        // GetMouseButtonDown(0) is already true here, since Update calls this only on that frame,
        // and Input.mousePosition is the same value as position.
        if (GameObject.Find("MoreGames") != null)
        {
            if (GameObject.Find("MoreGames").guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                gameConfigs.moreGames();
                Debug.Log("Working");
            }
        }
        if (GameObject.Find("UgMoreGamesBtn") != null)
        {
            if (GameObject.Find("UgMoreGamesBtn").guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                gameConfigs.moreGames();
                Debug.Log("Working");
            }
        }
        if (GameObject.Find("StoreMRBtn") != null)
        {
            if (GameObject.Find("StoreMRBtn").guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                gameConfigs.moreGames();
                Debug.Log("Working");
            }
        }
    }   
    /// <summary>
    /// Started by string name, which StartCoroutine needs in order to find the method. After one
    /// second the level arrows accept presses again.
    /// </summary>
    IEnumerator lvlNaviBtnsEnable()
    {
        yield return new WaitForSeconds(1f);
        lvlbtnsModeEnable = false;
    }
    /// <summary>
    /// Clears the carousel flag one second after a step, which limits the carousel to one step per
    /// second.
    /// </summary>
    IEnumerator NavigationBtnsEnable()
    {
        yield return new WaitForSeconds(1f);
        btnsModeEnable = false;
    }
    /// <summary>
    /// A texture tagged "bg" fills the screen and is centred on its position. Every other texture
    /// is sized from its own inset, scaled against a 1280 by 480 reference.
    /// </summary>
    void resolutionIndependent()
    {
        foreach (GUITexture allscreen in allscreens)
        {
            if (allscreen.gameObject.tag != "bg")
            {
                // Width comes out as Screen.width × buttonwidth / 1280, and height keeps the
                // texture's aspect. For a 128×64 inset: xval is 2, xdashval is 128 × 480 / 1280 =
                // 48, ydashval is 480 / 48 = 10, and zval is 20. On an 800-pixel-wide screen, the
                // result is Rect(-40, -20, 80, 40).
                buttoncalculations(allscreen.pixelInset.width, allscreen.pixelInset.height, 1280f, 480f);
                allscreen.pixelInset = new Rect(-(Screen.width / ydashval) / 2, -(Screen.width / zval) / 2, ((Screen.width / ydashval)), ((Screen.width / zval)));

            }
            else
            {
                // Screen.width / 2 is integer division, so an odd width loses half a pixel of
                // offset.
                allscreen.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            }
        }
    }
    /// <summary>
    /// Started from upgradeInAnimation. It sets ugactive one second later, about when the carousel
    /// has slid in.
    /// </summary>
    IEnumerator forupgactive()
    {
        yield return new WaitForSeconds(1f);
        ugactive = true;
    }
    /// <summary>
    /// Waits 1.2 s, raises flightugcount but never above 5, then sets forupg again.
    /// </summary>
    IEnumerator ugcountincre()
    {
        yield return new WaitForSeconds(1.2f);
        if (flightugcount < 5)
        {
            flightugcount++;
        }
        forupg = true;
    }
    /// <summary>
    /// Waits 1.2 s, lowers flightugcount but never below 1, then sets forupg again.
    /// </summary>
    IEnumerator ugcountdec()
    {
        yield return new WaitForSeconds(1.2f);
        if (flightugcount > 1)
        {
            flightugcount--;
        }
        forupg = true;
    }
    /// <summary>
    /// Stores the width-to-height ratio of the texture, used later by zfun.
    /// </summary>
    void  xfun(float buttonwidth,float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }
    /// <summary>
    /// Scales the texture width from the 1280 reference down to the 480 reference.
    /// </summary>
    void xdashfun(float buttonwidth,float pageres,float minscreen)
    {
        xdashval = buttonwidth * minscreen / pageres;
    }
    /// <summary>
    /// Gives the divisor for the on-screen width. Overall, Screen.width / ydashval comes to
    /// Screen.width × buttonwidth / pageres.
    /// </summary>
    void ydashfun(float minscreen ,float xdashval)
    {
        ydashval = minscreen / xdashval;
    }
    /// <summary>
    /// Gives the divisor for the on-screen height: Screen.width / zval comes to the on-screen width
    /// × buttonheight / buttonwidth.
    /// </summary>
    void zfun()
    {
        zval = xval * ydashval;
    }
    /// <summary>
    /// Order matters: ydashfun reads the xdashval that xdashfun just set, and zfun reads both xval
    /// and ydashval. All four results go into shared fields instead of being returned.
    /// </summary>
    void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
    {


            xfun(buttonwidth,buttonheight);
            xdashfun(buttonwidth,pageres, minscreen);
            ydashfun(minscreen,xdashval);
            zfun();

    }

    /// <summary>
    /// Each of these hooks writes a log line and returns. MenuAD is called from
    /// selectLevelInAnimation, SelectLVAD from storeInAnimation, and SelectPlaneAD from
    /// upgradeInAnimation.
    /// </summary>
    public void MenuAD() {
        Debug.Log("首页菜单的点");
    }
    public void SelectLVAD()
    {
        Debug.Log("chen bo选择关卡广告");
    }
    public void GameStartAD()
    {
        Debug.Log("chen bo游戏开始");
    }
    public void GamePauseAD()
    {
        Debug.Log("chen bo游戏暂停");
    }
    public void SelectPlaneAD()
    {
        Debug.Log("chen bo选择飞机");
    }
    public void GameRetryAD()
    {
        Debug.Log("chen bo撞毁重开");
    }

}
