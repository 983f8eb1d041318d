/*
 * Runs the level-complete screen. On start it scales its GUITextures to the screen width, adds the
 * level's scores into the running totals and saved money, and unlocks the next level. It also
 * submits the total to the leaderboard and starts delayed ads, achievement checks and intro
 * tweens. Score texts and rank badges are hidden at once and shown a second later by a coroutine.
 * After that, each left click is tested against every button rectangle, and a hit either loads a
 * scene through the Loading scene or opens a Play Games view.
 */
using UnityEngine;
using System.Collections;

public partial class LevelCompletePage : MonoBehaviour
{


    public GameObject LCPage;
    private GUITexture[] mPageSetup;
    private GUITexture[] allscreens;

    private GameObject xPosLeft, xPosRight, yPosTop, yPosBottom;

    /// <summary>
    /// Scratch values written in order by buttoncalculations and read straight after by
    /// resolutionIndependent; they hold nothing between textures.
    /// </summary>
    float xval = 0.0f;
    float xdashval = 0.0f;
    float ydashval = 0.0f;
    float zval = 0.0f;
    public Camera cam;


    public GUIText lvlScoretxt, tScoretext, coinScoretxt, bonusScoretext, timerScoretxt;


    private GameObject rank_one, rank_two, lcpageBg, lcFrame, lcpageTitle, nextRaceBtn, mgBtn, retryBtn, homeBtn, lcStar3, lcScoreTxt, planeImg, pageUpObj, pageDownObj;
    private GameObject nextBtnPos, mgBtnPos;

    public GUITexture lbBoardGui, achGui, shareMe;
    void Start()
    {


        mPageSetup = LCPage.transform.GetComponentsInChildren<GUITexture>();
        // allscreens must be filled before resolutionIndependent runs, because that method
        // iterates it.
        allscreens = transform.GetComponentsInChildren<GUITexture>();
        resolutionIndependent();
        xPosLeft = GameObject.Find("XPositionLeft");
        xPosRight = GameObject.Find("XPositionRight");
        yPosTop = GameObject.Find("YPositionTop");
        yPosBottom = GameObject.Find("YPositionBottom");

        lcpageBg = GameObject.Find("LCPageBg");
        lcFrame = GameObject.Find("LCPageFrame");
        lcpageTitle = GameObject.Find("LCPageTitle");        
        nextRaceBtn = GameObject.Find("NextRaceBtn");
        mgBtn = GameObject.Find("MoreGames");
        nextBtnPos = GameObject.Find("NextBtnPos");
        mgBtnPos = GameObject.Find("MoregamesPos");
        retryBtn = GameObject.Find("RetryBtn");
        homeBtn = GameObject.Find("HomeBtn");
        pageUpObj = GameObject.Find("UpObjects");
        pageDownObj = GameObject.Find("DownObjects");


        rank_one = GameObject.Find("Rank1");
        rank_two = GameObject.Find("Rank2");

     

        // Font size follows screen width with integer division: a width of 1280 gives 28.
        lvlScoretxt.fontSize = Screen.width / 45;
        timerScoretxt.fontSize = Screen.width / 45;
        tScoretext.fontSize = Screen.width / 45;
        coinScoretxt.fontSize = Screen.width / 45;
        bonusScoretext.fontSize = Screen.width / 45;

          // Random.Range with int arguments excludes the maximum, so the time score is 2000 to
          // 4999.
          MenuPage.TimeScore = (Random.Range(2000, 5000));
        // Start runs once per load of this page, and each load adds the level's scores to the
        // total and to the money saved in PlayerPrefs.
        MenuPage.totalscore = MenuPage.totalscore + MenuPage.lvlscore + MenuPage.TimeScore + MenuPage.coinsScore + MenuPage.bonusScore;
        MenuPage.Money = MenuPage.Money + MenuPage.lvlscore + MenuPage.TimeScore + MenuPage.coinsScore + MenuPage.bonusScore;
        PlayerPrefs.SetInt(GameEnums.totmoney, MenuPage.Money);
        lvlScoretxt.text = MenuPage.lvlscore.ToString();
        timerScoretxt.text = MenuPage.TimeScore.ToString();
        coinScoretxt.text = MenuPage.coinsScore.ToString();
        tScoretext.text = MenuPage.totalscore.ToString();
        bonusScoretext.text = MenuPage.bonusScore.ToString();

        // After this increment currentLevel names the next level. The unlocked count only rises,
        // so replaying an earlier level never lowers it.
        MenuPage.currentLevel++;
        if (MenuPage.currentLevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, MenuPage.currentLevel);
        }
        // ExtraObjects hides the texts and rank badges in the same frame, and forRank shows them
        // again after one second.
        menuInAnimation();
        ExtraObjects();
        StartCoroutine("forRank");
        PlayGameServices.submitScore(GSConfig.LB_1, MenuPage.totalscore);

        // Invoke delays the ad by 0.9 seconds and the achievement check by 1.0 second, after the
        // page has started its intro tweens.
        Invoke("LevelComAd", 0.9f);
       
        Invoke("acchivement",1.0f);
        gameWinAD();
    }
  
    void LevelComAd() {
        print(" add in Level complete");
        // The page id and popup position arguments are passed to gameConfigs as they stand.
        gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page); 
        gameConfigs.mee.setPoupPos(0.15f, 0.63f, 25);
    }


    void acchivement()
    {

        GSConfig.checkAchievments();
        
      }

    IEnumerator forRank()
    {
        yield return new WaitForSeconds(1.0f);
        lvlScoretxt.gameObject.SetActive(true);
        tScoretext.gameObject.SetActive(true);
        timerScoretxt.gameObject.SetActive(true);
        coinScoretxt.gameObject.SetActive(true);
        bonusScoretext.gameObject.SetActive(true);
        // Only a rank of 1 or 2 shows a badge; any other rank leaves both badges hidden.
        if (EndPoint.heroRank == 1)
        {
            rank_one.SetActive(true);
            rank_two.SetActive(false);
           
        }
        if (EndPoint.heroRank == 2)
        {
            rank_one.SetActive(false);
            rank_two.SetActive(true);
        }
        StopCoroutine("forRank");
    }

  void ExtraObjects()
    {
        rank_one.SetActive(false);
        rank_two.SetActive(false);
        lvlScoretxt.gameObject.SetActive(false);
        tScoretext.gameObject.SetActive(false);
        timerScoretxt.gameObject.SetActive(false);
        coinScoretxt.gameObject.SetActive(false);
        bonusScoretext.gameObject.SetActive(false);
    }

    void Update()
    {

        // Input.mousePosition and GetScreenRect both use screen pixels from the bottom-left, so
        // the rectangle test compares like with like.
        if (Input.GetMouseButtonDown(0))
        {
            ButtonsFuntionality(Input.mousePosition);
        }
    }


    void menuInAnimation()
    {
        iTween.FadeTo(lcpageBg.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0.1f, "easetype", "easeInExpo"));
        iTween.FadeTo(lcFrame.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.25f, "delay", 0.1f, "easetype", "easeInExpo"));

        iTween.MoveTo(pageUpObj.gameObject, iTween.Hash("y", 0, "time", 0.35, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.MoveTo(pageDownObj.gameObject, iTween.Hash("y", 0, "time", 0.35, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.MoveTo(nextRaceBtn.gameObject, iTween.Hash("y", 0.34, "time", 0.45, "delay", 0.1f, "easetype", "easeOutExpo"));
    }

    /// <summary>
    /// Every button is tested on its own, so a click inside overlapping rectangles triggers each of
    /// them. Scene changes store the target in Loading.levelName before loading the scene named
    /// Loading.
    /// </summary>
    void ButtonsFuntionality(Vector2 position)
    {
        if (nextRaceBtn.guiTexture.GetScreenRect().Contains(position))
        {
            MenuPage.fromlvlcompage = true;

            if (MenuPage.fromlvlcompage == true)
            {
                Loading.levelName = "MenuPage";
                Application.LoadLevel("Loading");
                MenuPage.lvlscore = 0;
                MenuPage.lvlcoins = 0;
            }


        }
        if (retryBtn.guiTexture.GetScreenRect().Contains(position))
        {
            // This undoes Start's increment, so the name points at the level just played:
            // finishing level 3 makes it 4, and retry turns it back into "level3".
            MenuPage.currentLevel--;
            MenuPage.lvlcoins = 0;
            MenuPage.lvlscore = 0;
            Loading.levelName = ("level" + MenuPage.currentLevel);
            Application.LoadLevel("Loading");
        }

        if (homeBtn.guiTexture.GetScreenRect().Contains(position))
        {
            MenuPage.lvlcoins = 0;
            MenuPage.lvlscore = 0;
            Loading.levelName = ("MenuPage");
            Application.LoadLevel("Loading");
        }
        if (lbBoardGui.guiTexture.GetScreenRect().Contains(position))
        {
            Debug.Log("At Leadboard");
            // When the player is not signed in, the tap only starts sign-in, and a later tap opens
            // the leaderboard.
            if (!PlayGameServices.isSignedIn())
            {
              
                PlayGameServices.authenticate();
            }
            else
            {
                PlayGameServices.showLeaderboard(GSConfig.LB_1);
            }
        }
        if (achGui.guiTexture.GetScreenRect().Contains(position))
        {
            Debug.Log("At Ach");
            if (!PlayGameServices.isSignedIn())
            {
                PlayGameServices.authenticate();

            }
            else
            {
                PlayGameServices.showAchievements();
            }
        }
        
        if (shareMe.guiTexture.GetScreenRect().Contains(position))
        {
            GameConfigs2015.shareNew("Play Air Racing 3D", "Play The Best Air Racing Game");
            Debug.Log("Share Is Working");
        }
    }

    void queryInventoryFailedEvent(string error)
    {
    }

    void resolutionIndependent()
    {
        // Textures tagged bg fill the whole screen. Every other texture keeps its aspect and is
        // scaled by Screen.width / 1280, centered on its position.
        foreach (GUITexture allscreen in allscreens)
        {
            if (allscreen.gameObject.tag != "bg")
            {
                // Through the chain, ydashval becomes 1280 / width and zval becomes 1280 / height,
                // so 480 cancels out. For example, a 200 by 100 inset at a screen width of 1920
                // becomes 300 by 150. A zero width or height makes these float divisions infinite
                // or NaN.
                buttoncalculations(allscreen.pixelInset.width, allscreen.pixelInset.height, 1280.0f, 480.0f);
                allscreen.pixelInset = new Rect(-(Screen.width / ydashval) / 2.0f, -(Screen.width / zval) / 2.0f, Screen.width / ydashval, Screen.width / zval);
            }
            else
            {
                allscreen.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            }
        }
    }

    void xfun(float buttonwidth, float buttonheight)
    {
        xval = (buttonwidth) / buttonheight;
    }

    void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = (buttonwidth) * (minscreen) / pageres;
    }

    void ydashfun(float minscreen, float xdashval)
    {
        ydashval = (minscreen) / xdashval;
    }

    void zfun()
    {
        zval = xval * ydashval;
    }

    /// <summary>
    /// Order matters, because each step reads the field that the step before it wrote.
    /// </summary>
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }
}
