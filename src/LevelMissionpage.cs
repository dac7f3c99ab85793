/*
 * Animates the mission panel in when it is enabled, fills up to four mission slots for a level,
 * and starts play when the player continues. TasksinLevel copies the level's four mission strings
 * from MenuScript.myScript into MenuScript.TaskTextt and then calls CheckMissionStart.
 * CheckMissionStart writes each string into its slot, removes the empty slots and gives the rest a
 * sprite. The static fields mee and gameStarted expose this page to other scripts. Start clears
 * gameStarted, and clicking "MissionContinue" sets it, hides the panel and calls
 * PlayArea.mYScript.removeMissionOut.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelMissionpage : MonoBehaviour {

	public GameObject[] movefrom_obj;
	public GameObject[] fromLeft_obj;
	public GameObject[] scalefrom_obj;
	public GameObject[] fromRight_obj;
	public GameObject[] fromDown_obj;

	public Text MissionTime_txt;
	float val = 500f;

	public Sprite Hydrant_image;
	public Sprite ElectrcBox_image;
	public Sprite Tree_image;
	public Sprite Boat_image;
	public Sprite HouseTrailer_image;
	public Sprite StreetLight_image;
	public Sprite People_image;
	public Sprite Dumpster_image;
	public Sprite Electricpole_image;
	public Sprite vehicle_image;
	public Sprite oilTank_image;
	public Sprite fan_image;
	public Sprite busstation_image;
	public Sprite school_image;
	public Sprite Stag_image;
	public Sprite Zebra_image;
	public Sprite sheep_image;
	public Sprite cow_image;
	public Sprite bear_image;
	public Sprite dino_image;
	public Sprite Soldier_image;
	public Sprite Tanker_image;
	public Sprite Helicopter_image;
	public Sprite Wall_image;
	public Sprite statue1_image;
	public Sprite staue2_image;

	public GameObject[] MissionsObj_ui;

	/// <summary>
	/// Indexed by slot position, not by mission type, so an entry must exist at every index whose
	/// mission text is non-empty. If slot 3 has text, Count must be at least 4.
	/// </summary>
	public List<Sprite> MyLevelMissionSprite;

	/// <summary>
	/// Holds the count of non-empty missions from the last TasksinLevel call. Three filled strings
	/// and one empty string give 3.
	/// </summary>
	int TotalTasksInlevels;

	public static bool gameStarted;
	/// <summary>
	/// Set in both OnEnable and Start. OnEnable runs first, so the reference is available as soon
	/// as the panel activates.
	/// </summary>
	public static LevelMissionpage mee=null;

	void OnEnable(){
		print ("__OnEnable");
		mee = this;
		float delay = 0.1f;
		foreach (GameObject G1 in movefrom_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("y", G1.transform.position.y + val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}
		foreach (GameObject G1 in scalefrom_obj) {
			iTween.ScaleFrom (G1, iTween.Hash ("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		delay = 0.8f;		
		foreach (GameObject G1 in fromLeft_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("x", G1.transform.position.x - val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		// Unlike the fail page, the bottom group starts at 0.5, ahead of the left group at 0.8.
		delay = 0.5f;
		foreach (GameObject G1 in fromDown_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("y", G1.transform.position.y - val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}

		delay = 1;
		foreach (GameObject G1 in fromRight_obj) {
			if (G1 != null)
				iTween.MoveFrom (G1, iTween.Hash ("x", G1.transform.position.x + 1000f, "time", 0.5f, "delay", delay));
			delay += 0.2f;
		}

	}

	// Use this for initialization
	void Start () {
		mee = this;
		gameStarted = false;

	}
	
	/// <summary>
	/// Counts non-empty task strings for the level (1-based, so level must be at least 1) and copies
	/// all four into MenuScript.TaskTextt.
	/// </summary>
	public void TasksinLevel(int level)
	{
		Debug.Log ("current level "+level);
		TotalTasksInlevels = 0;

		for (int j = 0; j < 4; j++) {
			string currentTaskText = MenuScript.myScript.MissionsInLevel [level - 1].MissionData [j];
			// Only an exact empty string counts as no mission. A null entry takes the else branch
			// and is counted.
			if (currentTaskText == string.Empty) {
				MenuScript.TaskTextt [j] = string.Empty;
			} else {
				MenuScript.TaskTextt [j] = currentTaskText;
				TotalTasksInlevels += 1;
			}
		}
		// Must run after the loop, because it reads the TaskTextt values written above.
		CheckMissionStart ();
	}

	public void CheckMissionStart(){
		Debug.Log (MissionsObj_ui.Length+" length "+MyLevelMissionSprite.Count);
		for (int j = 0; j < 4; j++) 
		{
			// Each slot needs a first child that carries a Text component. GetChild(0) throws on a
			// slot with no children.
			Debug.Log(MissionsObj_ui[j].gameObject.transform.GetChild(0).name+" name");
			MissionsObj_ui[j].gameObject.transform.GetChild(0).GetComponent<Text>().text = MenuScript.TaskTextt[j];
			print("Textt  "+MenuScript.TaskTextt[j]);
			if (MenuScript.TaskTextt[j] == string.Empty) 
			{
				// An empty slot is destroyed rather than hidden, so it does not reappear for this
				// page instance.
				Destroy(MissionsObj_ui[j].gameObject);
			}
			else
			{
				print("display image "+j);
				// The sprite is chosen by the same index j as the text.
				MissionsObj_ui[j].GetComponent<Image> ().sprite = MyLevelMissionSprite[j];
			}
			}
		

	}

	public void ButtonClicks(GameObject _obj){
		if (_obj.name == "MissionContinue") {
			gameStarted = true;
			// Hides the parent of the clicked button, so the button must sit directly under the
			// mission panel.
			_obj.transform.parent.gameObject.SetActive (false);
			PlayArea.mYScript.removeMissionOut ();
		}
		// Closes the help panel without changing gameStarted.
		if (_obj.name == "closehelp") {
			_obj.transform.parent.gameObject.SetActive(false);
		}
	}

}
