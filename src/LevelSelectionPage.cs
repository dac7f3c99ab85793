/*
 * Drives the level-selection screen for the static CurrentLevel, which is 1-based. OnEnable shows
 * the coin balance from PlayerPrefs, runs the entrance animations, requests rotation ads,
 * refreshes the view through CheckLevelStart, and counts the enable in CountM. It then either
 * starts a purchase or shows the unlock popup, unless either in-app product already has both
 * stored flags. CheckLevelStart compares the stored unlocked-level count with CurrentLevel to
 * choose which mission rows, navigation buttons, lock and play buttons, image and reward text
 * appear. NextLevel and PrevLevel shift CurrentLevel and refresh the view.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionPage : MonoBehaviour {

	public GameObject[] movefrom_obj;
	public GameObject[] fromLeft_obj;
	public GameObject[] scalefrom_obj;
	public GameObject[] fromRight_obj;
	public GameObject[] fromDown_obj;
	/// <summary>
	/// Roles by index: 0 is disabled at level 1, 1 is disabled at level 15, 2 appears when the
	/// level is locked, and 3 is interactable only when the level is unlocked.
	/// </summary>
	public Button[] ClickButtons;
	public Text MissionNum_txt;
	public Text[] Missions_level;

	public Text CoinsTxt;

	public GameObject UnlockPop_obj;

	float val = 500f;

	/// <summary>
	/// CheckLevelStart reads MissionsInLevel[CurrentLevel - 1], so this must be at least 1 before
	/// the page is enabled.
	/// </summary>
	public static int CurrentLevel;

	public static LevelSelectionPage mee;

	/// <summary>
	/// Both IDs are filled in OnEnable from inappIds_All indices 2 and 3.
	/// </summary>
	string myinappID = string.Empty;
	string myinapp2ID = string.Empty;

	void OnEnable(){
		print ("__OnEnable");
		CoinsTxt.text = "" + PlayerPrefs.GetInt (MyGameprefs.Coinns);

		// The upward, left and scale groups share one counter starting at 0.8. With two upward
		// objects, the left group starts at 1.0.
		float delay = 0.8f;
		foreach (GameObject G1 in movefrom_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("y", G1.transform.position.y + val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		foreach (GameObject G1 in fromLeft_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("x", G1.transform.position.x - val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		foreach (GameObject G1 in scalefrom_obj) {
			iTween.ScaleFrom (G1, iTween.Hash ("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}
		delay = 1f;
		foreach (GameObject G1 in fromDown_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("y", G1.transform.position.y - val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		delay = 0.6f;
		// Starts at 0.6 and steps by 0.2, giving 0.6, 0.8 and 1.0 for three objects.
		foreach (GameObject G1 in fromRight_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("x", G1.transform.position.x + 1600f, "time", 0.5f, "delay", delay));
			delay += 0.2f;
		}

		if (GameConfigs2018.mee)
		{
			Zenritro_AdmobManager.needAutoInterstitial = AdsPageType.upgradeOrLevelSelection;			
			GameConfigs2018.mee.showRotationAds(1, AdsPageType.upgradeOrLevelSelection, false, true);
		}

		CheckLevelStart ();
		// Static, so the count spans every enable of every instance. The popup branch below fires
		// on the 5th, 10th and later enables.
		CountM++;


		myinappID = GameConfigs2018.mee.inappIds_All [2];
		myinapp2ID = GameConfigs2018.mee.inappIds_All [3];
		// Each product is skipped only when both its ID+"onetime" and ID+"given" keys exist.
		// Either product qualifying skips the whole offer.
		if (PlayerPrefs.HasKey(myinappID+"onetime") && PlayerPrefs.HasKey(myinappID+"given")) {
			

		} else {
			if(PlayerPrefs.HasKey(myinapp2ID+"onetime") && PlayerPrefs.HasKey(myinapp2ID+"given")){
			}
			else{
			
				// When the unlocked count is exactly 4, BUY(2) is called on every enable and the
				// popup branch is never reached.
				if (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) == 4) {
					Zenritro_IABManager.mee.BUY (2);

				} else if (CountM % 5 == 0) {
					UnlockPop_obj.SetActive (true);
				}
			}
		}

	}

	// Use this for initialization
	void Start () {
		mee = this;
	}

	public void Closepop(){
		UnlockPop_obj.SetActive (false);
	}

	public void CheckLevelStart(){
			MissionNum_txt.text = "Mission " + CurrentLevel;

			for (int i = 0; i < 4; i++) {
				Missions_level [i].text = MenuScript.myScript.MissionsInLevel [CurrentLevel - 1].MissionData [i];
				// A mission row whose text is empty has its parent row hidden.
				if (Missions_level [i].text == string.Empty) {
					Missions_level [i].transform.parent.gameObject.SetActive (false);
				} else {
					Missions_level [i].transform.parent.gameObject.SetActive (true);
				}
			}

			// A level that is not yet unlocked hides all four rows, even filled ones. With 3
			// unlocked and CurrentLevel 5, nothing shows.
			if (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) < CurrentLevel) {
				for (int i = 0; i < 4; i++) {
					Missions_level [i].transform.parent.gameObject.SetActive (false);
				}
			}

			if (CurrentLevel == 1) {
				ClickButtons [0].interactable = false;
			} else {
				ClickButtons [0].interactable = true;
			}

			// 15 is the fixed upper bound that disables the Next button.
			if (CurrentLevel == 15) {
				ClickButtons [1].interactable = false;
			} else {
				ClickButtons [1].interactable = true;
			}

			print (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) + "  :: " + CurrentLevel);

			if (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) >= CurrentLevel) {
				ClickButtons [2].gameObject.SetActive (false);
				ClickButtons [3].interactable = true;
			} else {
				ClickButtons [2].gameObject.SetActive (true);
				ClickButtons [3].interactable = false;
			}

		MenuScript.myScript.Level_imge.sprite = MenuScript.myScript.MissionsInLevel [CurrentLevel - 1].lvlimage;
		// Reward is CurrentLevel × 300, so level 4 shows 1200, wrapped in a rich-text color tag.
		MenuScript.myScript.Levelreward_txt.text = "Reward : <color=#FF0000FF>" + CurrentLevel*300 + "</color> coins";

	}

	public static int CountM=0;
	/// <summary>
	/// Neither NextLevel nor PrevLevel clamps CurrentLevel. The range 1–15 depends on the button
	/// states set in CheckLevelStart.
	/// </summary>
	public void NextLevel(){
		CurrentLevel += 1;
		CheckLevelStart ();

	}
	public void PrevLevel(){
		CurrentLevel -= 1;
		CheckLevelStart ();
	}

	void Update () {}

}
