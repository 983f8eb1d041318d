/*
 * Drives the level-failed screen: on start it resizes every GUITexture under this object to the
 * screen width, adds the level score to the saved total, animates the page in and hides the result
 * images. A coroutine then shows one reason image after a short wait, and Update routes taps to
 * the more-games, retry or home buttons. MenuPage's static level, score and coin values are shared
 * with the rest of the game; Start raises currentLevel by one, which retry undoes before reloading
 * through the Loading scene.
 */
using UnityEngine;
using System.Collections;
using PriroVex;

public class LevelFailPage : MonoBehaviour {

	public GameObject LCPage;
	 GUITexture[] mPageSetup;
	 GUITexture[] allscreens;

	GameObject xPosLeft,xPosRight,yPosTop,yPosBottom;
	float xval,xdashval,ydashval,zval;

	public GUIText tScoretext;
	GameObject rank_three,rank_four,rank_five,lcpageBg,lcFrame,lcpageTitle,retryBtn,
		rankTxtImg,targetTxtImg,timerTxtImg,homeBtn,pageUpObj,pageDownObj,nextBtnPos;

	public GUITexture moregameGui;

	void Start () {
		mPageSetup = LCPage.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		resolutionIndependent();

		xPosLeft = GameObject.Find("XPositionLeft");
		xPosRight = GameObject.Find("XPositionRight");
		yPosTop = GameObject.Find("YPositionTop");
		yPosBottom = GameObject.Find("YPositionBottom");

		lcpageBg = GameObject.Find("LCPageBg");
		lcFrame = GameObject.Find("LCPageFrame");
		lcpageTitle = GameObject.Find("LCPageTitle");
		retryBtn = GameObject.Find("RetryBtn");
		homeBtn = GameObject.Find("HomeBtn");
		rankTxtImg= GameObject.Find("RankTextImage");
		targetTxtImg=GameObject.Find("TargetTextImage");
		timerTxtImg=GameObject.Find("TimerTextImage");
		pageUpObj = GameObject.Find("UpObjects");
		pageDownObj = GameObject.Find("DownObjects");

		rank_three = GameObject.Find("Rank3");
		rank_four = GameObject.Find("Rank4");
		rank_five = GameObject.Find("Rank5");

		// Adds this level's score to the stored total once per page load, then mirrors the new
		// total into MenuPage.
		PlayerPrefs.SetInt(GameEnums.Totalscore,PlayerPrefs.GetInt(GameEnums.Totalscore)+MenuPage.lvlscore);
		MenuPage.totalscore = PlayerPrefs.GetInt(GameEnums.Totalscore);
		MenuPage.currentLevel +=1;



		// Integer division, so a 1280-pixel-wide screen gives a font size of 28.
		tScoretext.fontSize = Screen.width/45;
		tScoretext.text = MenuPage.totalscore.ToString();

		PageInAnimation();
		// Hides every result image now; forRank reveals the right one later.
		ExtraObjects();

		StartCoroutine("forRank");

		Invoke("LevelFailAd",1.2f);

		LVFaildAD();
	}

	void LevelFailAd(){
		gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
		gameConfigs.mee.setPoupPos(.8f,.1f,25);
	}

	void ExtraObjects(){
		rank_three.SetActive(false);
		rank_four.SetActive (false);
		rank_five.SetActive (false);
		rankTxtImg.SetActive (false);
		targetTxtImg.SetActive (false);
		timerTxtImg.SetActive (false);
		tScoretext.gameObject.SetActive (false);
	}

	/// <summary>
	/// Each branch calls ExtraObjects first, so a later match hides an earlier one. The timer image
	/// wins whenever revtime is 0. A rank image for 3 to 5 wins over the target image. The target
	/// image shows only when no later branch matches.
	/// </summary>
	IEnumerator forRank(){

		yield return new WaitForSeconds (1.5f);

		if(CoinCollection.missingCoinBool){
			ExtraObjects();
			targetTxtImg.SetActive(true);
		}

		if(AutoCam.revtime==0){
			ExtraObjects();
			timerTxtImg.SetActive(true);
		}

		if(EndPoint.heroRank==3){
			if(AutoCam.revtime==0){
				ExtraObjects();
				timerTxtImg.SetActive(true);
			}
			else{
				ExtraObjects();
				rank_three.SetActive(true);
				rank_four.SetActive (false);
				rank_five.SetActive (false);
				rankTxtImg.SetActive (true);
			}
		}
		if(EndPoint.heroRank==4){
			if(AutoCam.revtime==0){
				ExtraObjects();
				timerTxtImg.SetActive(true);
			}
			else{
				ExtraObjects();
				rank_three.SetActive(false);
				rank_four.SetActive(true);
				rank_five.SetActive(false);
				rankTxtImg.SetActive(true);
				}
		}
		if(EndPoint.heroRank==5){
			if(AutoCam.revtime==0){
				ExtraObjects();
				timerTxtImg.SetActive(true);
			}
			else{
				ExtraObjects();
				rank_three.SetActive(false);
				rank_four.SetActive (false);
				rank_five.SetActive(true);
				rankTxtImg.SetActive (true);
				}
		}

		StopCoroutine ("forRank");
		// The score text stays hidden until this point, so it appears with the reason image.
		tScoretext.gameObject.SetActive (true);
	}
	
	void Update () {
		
		
		if(Input.GetMouseButtonDown(0)){
			ButtonsFuntionality(Input.mousePosition);
		}
	}
	
	// Animation function for lcpage
	void PageInAnimation(){
		iTween.FadeTo(lcpageBg.gameObject,iTween.Hash("alpha",0.5f,"time",0.4f,"delay",.1f,"easetype","easeInExpo"));
		iTween.FadeTo(lcFrame.gameObject,iTween.Hash("alpha",0.5f,"time",0.45f,"delay",.4f,"easetype","easeInExpo"));
		iTween.MoveTo(pageUpObj.gameObject,iTween.Hash("y",0,"time",0.35f,"delay",0.5f,"easetype","easeOutExpo"));
		iTween.MoveTo(pageDownObj.gameObject,iTween.Hash("y",0,"time",0.30f,"delay",0.5f,"easetype","easeOutExpo"));
		iTween.MoveTo(retryBtn.gameObject,iTween.Hash("y",0.23f,"time",0.45f,"delay",0.5f,"easetype","easeOutExpo"));
		iTween.MoveTo(homeBtn.gameObject,iTween.Hash("y",0.19f,"time",0.35f,"delay",0.2f,"easetype","easeOutExpo"));
	}

	void ButtonsFuntionality(Vector2 position){

		if(moregameGui.GetScreenRect().Contains(position)){

			gameConfigs.moreGames();

		}	

		// Undoes the increment made in Start, so Loading reloads the same level number.
		if(retryBtn.guiTexture.GetScreenRect().Contains(position))
		{
			MenuPage.currentLevel -=1;
			MenuPage.lvlcoins=0;
			MenuPage.lvlscore=0;
			Loading.levelName = "level"+MenuPage.currentLevel;
			Application.LoadLevel("Loading");

		}

		// Unlike retry, this leaves currentLevel at the raised value.
		if(homeBtn.guiTexture.GetScreenRect().Contains(position))
		{
				MenuPage.lvlcoins=0;
				MenuPage.lvlscore=0;
				Loading.levelName = "MenuPage";
				Application.LoadLevel("Loading");

			}
	}


	void queryInventoryFailedEvent(string error) {
	}
	
	/// <summary>
	/// Textures tagged "bg" fill the whole screen. All others keep a size laid out for a 1280-wide
	/// page and are centred on their anchor. The chain below reduces to width = Screen.width*w/1280
	/// and height = Screen.width*h/1280, so the 480 value cancels out. For a 128×64 texture on a
	/// 1920-wide screen, the inset becomes (-96, -48, 192, 96).
	/// </summary>
	void resolutionIndependent()
	{	
		foreach(GUITexture allscreen in allscreens )
		{
			if(allscreen.gameObject.tag != "bg")
			{
				buttoncalculations(allscreen.pixelInset.width, allscreen.pixelInset.height, 1280f,480f	);

				allscreen.pixelInset=new Rect(-(Screen.width/(ydashval))/2,-(Screen.width/zval)/2,Screen.width/(ydashval),
				                              Screen.width/zval);
			}

			else
				allscreen.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		}
	}
	
	void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=buttonwidth*minscreen/pageres;
	}
	
	void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/xdashval;
	}
	
	void zfun()
	{
		zval=xval * ydashval;
	
	}
	
	/// <summary>
	/// Call order matters: xdashval must be set before ydashfun runs, and ydashval before zfun
	/// runs, since each step reads the field the previous one wrote.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();

	}

	public void LVFaildAD(){
		Debug.Log("chen yu游戏失败");
	}
}
