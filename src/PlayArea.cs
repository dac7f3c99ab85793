/*
 * Runs the in-game UI for a level: the pause, retry and home buttons, the mission, level-complete,
 * level-fail and time-up pages, their sounds and ad calls, and the unlock progress kept in
 * PlayerPrefs. Other scripts reach it through the static mYScript and call the *In methods when a
 * level ends. Each end flow plays a sound, idles the player controller, and then opens its page
 * after an Invoke delay. Completion also updates unlocks, while failure first shows a popup before
 * LevelFailPopUp swaps in the full page. Pause sets Time.timeScale to 0, and both scene-leaving
 * buttons restore it to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayArea : MonoBehaviour {

	public GUIText Text_Time;
	public Text Text_Score;
	public Text Text_TargetCount;
	public GUIText Text_TargetDone;

	public GUITexture Missions_btn;

	/// <summary>
	/// Press flags; ButtonEventUp clears these and the two Lc flags on each release made while help
	/// is not showing.
	/// </summary>
	bool Is_Btn_Retry_LF = false;
	bool Is_Btn_Home_LF= false;
	bool Is_Btn_Mg_LF= false;

	public GameObject MissionsTask;

	public bool Is_GameStarted = false;



	public GameObject Sound_TimeUp;
	public GameObject Sound_LevelComp;
	public GameObject Sound_LevelComp2;
	public GameObject Sound_LevelFail;
	public GameObject Sound_LevelFail2;

	public AudioSource Sound_Blast1;
	public AudioSource Sound_Blast2;
	public AudioSource Sound_tankShoot;
	public AudioSource Sound_tankmove;
	public AudioSource Sound_Human;
	public AudioSource Sound_Button;
	float gameMode;

	/// <summary>
	/// Static, so it outlives scene loads; Start and CloseMissionCompletpage reset it to false.
	/// </summary>
	public static bool IsIn_missionComplete =false;


	public GameObject PopUpLevelFail;
	public GameObject PopUpLevel2Fail;
	public GameObject LevelCompletePage;
	public GameObject LevelFailPage;
	public GameObject PausePage;
	public GameObject MissionCompletePage;

	/// <summary>
	/// Static text that makeFailForce fills and LevelFailIn copies into Failmsg_txt.
	/// </summary>
	public static string FailMsg;

	public Text Failmsg_txt;

	public bool Is_Btn_Retry_Lc=true;
	public bool Is_Btn_Home_Lc=true;




	/// <summary>
	/// Static handle set in Awake so other scripts and the button handlers here can reach the live
	/// instance; a later instance replaces it.
	/// </summary>
	public static PlayArea mYScript = null;


	void Awake()
	{
		mYScript=this;
	}

	void Start () 
	{
		// Reset here because the static flag would otherwise keep its value from a previous scene.
		IsIn_missionComplete = false;

		// Mode 1 hides the target counters; GetInt yields 0 for an unset key, so that case keeps
		// them.
		gameMode = PlayerPrefs.GetInt(MyGameprefs.GameMode);

		if (gameMode == 1) {
			Text_TargetCount.text = string.Empty;
			Text_TargetDone.text = string.Empty;
		}

		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level), AdsPageType.ingame, false, true);

	}

	void UpdateB() 
	{
		if (Input.GetMouseButtonDown (0)) {
			                ButtonEventDown (Input.mousePosition);
		}

		if (Input.GetMouseButtonUp (0)) {
			  		 		 		ButtonEventUp (Input.mousePosition);

		}

		// Shows done over total, e.g. 3 done of 5 gives "Target" with "3 / 5" on the next line.
		if(gameMode != 1)
		   Text_TargetCount.text = "Target   \n"+CityTaskScript.myScript.TargetCountDone+" / "+CityTaskScript.myScript.TargetCount;
		else 
			Text_TargetCount.text = string.Empty;

	}



	/// <summary>
	/// Shows the pause page, then freezes the game by setting timeScale to 0.
	/// </summary>
	public void PauseClick()
	{
		mYScript.Sound_Button.Play();

		PauseIn ();

		TimeOff ();
	}

	public void RetryLevel()
	{
		mYScript.Sound_Button.Play();

		// timeScale is global and keeps its value of 0 across a scene load, so it is restored
		// before leaving a paused game.
		Time.timeScale=1;

		Loading_RS.levelName = Application.loadedLevelName;
		Application.LoadLevel("Loading"); 

	}

	public void HomePage()
	{
		Time.timeScale=1;
		
		mYScript.Sound_Button.Play();

		// Sets MenuScript.ComingForLevels, then reaches Menu through the Loading scene, the same
		// path RetryLevel uses for the current scene.
		MenuScript.ComingForLevels=true;
		Loading_RS.levelName = "Menu";
		Application.LoadLevel("Loading"); 

	}

	public void MoreGamesShow()
	{
	}











	void ButtonEventDown(Vector3 Pos)
	{
		if (HelpPopUp._helpIsDisplayed) {
						return;
				}


	}


	public void removeMissionOut()
	{
		Is_GameStarted = true;

		// TaskOut on the task panel is called only in the main game scene.
		if (Application.loadedLevelName == MenuScript.MainGameScene) {
						MissionsTask.GetComponent<CityTaskScript> ().TaskOut ();
				}


		
	}




	void ButtonEventUp(Vector3 Pos)
	{
		// A release during help leaves the press flags untouched.
		if (HelpPopUp._helpIsDisplayed) {
						return;
				}

		Is_Btn_Retry_LF=false;
		Is_Btn_Home_LF=false;
		Is_Btn_Retry_Lc=false;
		Is_Btn_Home_Lc=false;
	}



	//**************   PAGES
//*********  PAUSE
	///////////////// PAUSE PAGE///////////





	void PauseIn()
	{
		PausePage.SetActive (true);
	}


	/// <summary>
	/// Undoes PauseClick by restoring timeScale to 1 and hiding the pause page.
	/// </summary>
	void PauseOut()
	{
		Time.timeScale=1;
		
		mYScript.Sound_Button.Play();

		PausePage.SetActive (false);
	}

	void TimeOff()
	{
		Time.timeScale=0;
	}







	///////////////// PAUSE PAGE///////////

	
	//**************   PAGES
//*********  MISISSION COMPLETE

	///////////////// MISSION COMLETE PAGE///////////



	public void MissionCompleteIn()
	{
		Sound_LevelComp.GetComponent<AudioSource>().Play();
		
		// Only the main scene's DinoController is idled here, unlike LevelCompleteIn, which also
		// handles DinoCtrl_F.
		if (Application.loadedLevelName == MenuScript.MainGameScene) {
						DinoController.myScript.MakeIdle ();
				}

		// Invoke counts scaled time, so the popup waits while timeScale is 0.
		Invoke("MissionUpPopup",1.0f);



	}

	public void MissionUpPopup()
	{
		Sound_LevelComp2.GetComponent<AudioSource>().Play();
		
		// Both popup methods clear DinoCollider.Is_LeveComplete as their page opens.
		DinoCollider.Is_LeveComplete=false;
		
		MissionCompletePage.SetActive(true);
		
		

		// The ad follows the page by 0.1 s and passes Current1Level minus 1, e.g. a stored 5
		// reports 4.
		Invoke ("levelConpleteAdd", .1f);

	}

	void levelConpleteAdd()
	{
		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level)-1, AdsPageType.lc, false, false);
	}

	public void CloseMissionCompletpage()
	{
		mYScript.Sound_Button.Play();
		
		IsIn_missionComplete = false;
		
		MissionCompletePage.SetActive (false);
	}

	///////////////// MISSION COMLETE PAGE///////////



	//**************   PAGES
//*********  LEVEL COMPLETE
	///////////////// LEVEL COMPLETE PAGE///////////

	
	
	
	//Level Complete   Level Completed
	public void LevelCompleteIn()
	{


		
		print ("complte? "+DinoCollider.myScript.ScoreInGame);
		
		Sound_LevelComp.GetComponent<AudioSource>().Play();
		
		if (Application.loadedLevelName == MenuScript.MainGameScene) {
						DinoController.myScript.MakeIdle ();
				} else {
						DinoCtrl_F.myScript.MakeIdle ();
				}



		// Two seconds after the sound, LevelUpPopup shows the page and runs CheckUnLocks.
		Invoke("LevelUpPopup",2.0f);


	}

	public void LevelUpPopup()
	{
		Sound_LevelComp2.GetComponent<AudioSource>().Play();
		
		DinoCollider.Is_LeveComplete=false;
				
		LevelCompletePage.SetActive(true);
		

		// Unlocks are written only once the complete page is shown.
		CheckUnLocks ();
	}

	void levelFailAdd()
	{
		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level), AdsPageType.lf, false, true);
	}


	void LCBtnsAnimIn()
	{

	
	}




	///////////////// LEVEL COMPLETE PAGE///////////



	public void makeFailForce()
	{
		// Set before LevelFailIn, which copies FailMsg into the fail text.
		FailMsg = "You're Dead";

		GameTimerHandler.myScript.Is_LevelFail = true;

		LevelFailIn ();

		GameTimerHandler.myScript.Is_LevelFail = true;
		GameTimerHandler.myScript.Is_Temp1 = true;


	}





	public void ResumeGamePlay()
	{
		
		GameConfigs2018.mee.resumeGamePlay ();
	}





	

	//**************   PAGES
	//*********  LEVEL Fail
	///////////////// LEVEL Fail PAGE///////////




	public void LevelFailIn()
	{

		Sound_LevelFail.GetComponent<AudioSource>().Play();
		
		
		if (Application.loadedLevelName == MenuScript.MainGameScene) {
						DinoController.myScript.MakeIdle ();
				} else {
						DinoCtrl_F.myScript.MakeIdle ();
				}


		// The shared parent of both fail popups is switched on first; LevelFailPopUp switches it
		// off again when the full fail page appears.
		PopUpLevelFail.transform.parent.gameObject.SetActive (true);

		// A stored "false" picks the first popup; any other value, including an unset key, picks
		// the second.
		if (PlayerPrefs.GetString("FreeResume") == "false") {
			PopUpLevelFail.SetActive (true);
			PopUpLevel2Fail.SetActive (false);
			
		} else {
			PopUpLevel2Fail.SetActive (true);
			PopUpLevelFail.SetActive (false);
		}
		

		

		Failmsg_txt.text = FailMsg;

		// This pre-fail ad runs together with the popup, with no delay.
		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level), AdsPageType.prelf, false, true);
	}

	public void LevelFailPopUp()
	{

		Sound_LevelFail2.GetComponent<AudioSource>().Play();
	    PopUpLevelFail.transform.parent.gameObject.SetActive (false);
		LevelFailPage.SetActive(true);

		// The fail-page ad follows half a second later, on scaled time.
		Invoke ("levelFailAdd", .5f);
	}


	void LFBtnsAnimOut()
	{

	}


	///////////////// LEVEL Fail PAGE///////////



	//**************   PAGES
	//*********  TIMES UP


	///////////////// TIMES UP PAGE///////////
	
	
	
	
	public void TimesUpIn()
	{
		
		

		
		Sound_TimeUp.GetComponent<AudioSource>().Play();
		
		

		
		
	}

	public void CloseTimePop()
	{
		mYScript.Sound_Button.Play();


		// Closing the time-up popup leads into the fail page one second later through
		// LevelFailPopUp.
		Invoke("LevelFailPopUp", 1.0f);
	}

	///////////////// TIMES UP PAGE///////////


	void CheckUnLocks()
	{
		if (Application.loadedLevelName == MenuScript.MainGameScene) {
						Debug.Log (CityTaskScript.myScript.CurrentLevel +
								" level data ------------------ " + PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));

						// Main scene raises the unlock only when this level equals the highest
						// unlocked one, e.g. finishing level 4 with 4 unlocked stores
						// Current1Level + 1; it goes no further than the 15 levels.
						if (CityTaskScript.myScript.CurrentLevel == PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) && CityTaskScript.myScript.CurrentLevel < 15) {
								PlayerPrefs.SetInt (MyGameprefs.UnLckLevels1, PlayerPrefs.GetInt (MyGameprefs.Current1Level) + 1);

								print (" " + CityTaskScript.myScript.CurrentLevel);
						}
				} else {
						// The forest raises UnLckLevels2 the same way, only from the highest
						// unlocked level, so replaying an earlier level keeps the progress.
						if (ForestTaskScript.myScript.CurrentLevel == PlayerPrefs.GetInt (MyGameprefs.UnLckLevels2)) {
								PlayerPrefs.SetInt (MyGameprefs.UnLckLevels2, PlayerPrefs.GetInt (MyGameprefs.Current2Level) + 1);
								
								
								print (" " + ForestTaskScript.myScript.CurrentLevel);
						}
				}
	
	}
}
