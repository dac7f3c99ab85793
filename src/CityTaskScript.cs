/*
 * Sets up the city mission for the level stored in PlayerPrefs and exposes itself through the
 * static myScript set in Awake. TaskIn calls AssignTask, which clears some tick references and
 * four static DinoCollider counters and rereads the level. It then runs one branch per level that
 * sets the time limit and passes it to GameTimerHandler, sets the required counts and TargetCount,
 * writes the mission time text, fills the mission sprite list and binds tick references to
 * MissionsObj_ui slots. It finishes by showing the done/target label and calling TasksinLevel.
 * Each Enable…Radars helper switches on every object in one array.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityTaskScript : MonoBehaviour
{
	/// <summary>
	/// Points at the last instance whose Awake ran; AssignTask reads TargetCountDone and
	/// TargetCount through it.
	/// </summary>
	public static CityTaskScript myScript;
	/// <summary>
	/// Read in Start, then read again from PlayerPrefs on every AssignTask call.
	/// </summary>
	public int CurrentLevel;
	/// <summary>
	/// Required number per target kind. AssignTask sets only Statue, Tanker, Soldier and Boats and
	/// never clears them first, so a count the chosen branch skips keeps its earlier value.
	/// </summary>
	public int Count_Statue;
	public int Count_ElectrcBox;
	public int Count_Tanker;
	public int Count_Boats;
	public int Count_HouseTrailer;
	public int Count_Vehicles;
	public int Count_StreetLight;
	public int Count_People;
	public int Count_Dumpster;
	public int Count_Soldier;
	public int Count_Busstation;
	public int Count_schoolStuff;
	public int Count_fan;
	public int Count_OilTankers;
	public int Count_damage;
	public int Count_Stag;
	public int Count_Zebra;
	public int Count_Sheep;
	public int Count_Prasaaurolophs;
	public int Count_Apatosaurus;
	public int Count_Bear;
	public int Count_Cow;

	/// <summary>
	/// Each tick reference is bound to one MissionsObj_ui entry per level; AssignTask nulls twelve
	/// of them, damage included, but not fan, schoolStuff, OilTankers or the animal ones.
	/// </summary>
	public GameObject TickObj_Statue;
	public GameObject TickObj_ElectrcBox;
	public GameObject TickObj_Tanker;
	public GameObject TickObj_Boat;
	public GameObject TickObj_HouseTrailer;
	public GameObject TickObj_Vehicles;
	public GameObject TickObj_StreetLight;
	public GameObject TickObj_People;
	public GameObject TickObj_Dumpster;
	public GameObject TickObj_Soldier;
	public GameObject TickObj_Busstation;
	public GameObject TickObj_fan;
	public GameObject TickObj_schoolStuff;
	public GameObject TickObj_OilTankers;
	public GameObject TickObj_damage;
	public GameObject TickObj_Stag;
	public GameObject TickObj_Zebra;
	public GameObject TickObj_Sheep;
	public GameObject TickObj_Prasaaurolophs;
	public GameObject TickObj_Apatosaurus;
	public GameObject TickObj_Bear;
	public GameObject TickObj_Cow;




	/// <summary>
	/// Time limit in seconds; AssignTask splits it with / 60 and % 60 into minutes and seconds for
	/// the mission text.
	/// </summary>
	public int LevelTime;
	/// <summary>
	/// TargetCount is set per level on its own, not added up from the Count_ fields;
	/// TargetCountDone is only read here, for the Target label.
	/// </summary>
	public int TargetCount;
	public int TargetCountDone;
	/// <summary>
	/// Radar groups; an empty array activates nothing, and an unassigned entry stops the loop with
	/// an exception before later entries are reached.
	/// </summary>
	public GameObject[] GenartorRadars;
	public GameObject[] BunkRadars;
	public GameObject[] FanRadars;
	public GameObject[] stagRadars;
	public GameObject[] SheepRadars;
	public GameObject[] ZebraRadars;
	public GameObject[] DinoRadars;
	public GameObject[] BearRadars;
	public GameObject[] CowRadars;

	/// <summary>
	/// Floats, but they always hold whole numbers because they come from integer division and
	/// remainder.
	/// </summary>
	float min, sec;
	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start()
	{
		// GetInt returns 0 when the key is absent, and AssignTask has no branch for level 0.
		CurrentLevel = PlayerPrefs.GetInt(MyGameprefs.Current1Level);
	}


	// Update is called once per frame
	void Update()
	{

	}


	public void TaskIn()
	{

		AssignTask();
	}

	public void TaskOut()
	{
	
	}

	void EnableGenratorRadars()
	{

		for (int i = 0; i < GenartorRadars.Length; i++)
		{

			GenartorRadars[i].SetActive(true);
		}
	}



	void EnableBunkRadars()
	{

		for (int i = 0; i < BunkRadars.Length; i++)
		{

			BunkRadars[i].SetActive(true);
		}
	}

	void EnableFanRadars()
	{

		for (int i = 0; i < FanRadars.Length; i++)
		{

			FanRadars[i].SetActive(true);
		}
	}

	void EnableStagRadars()
	{

		for (int i = 0; i < stagRadars.Length; i++)
		{

			stagRadars[i].SetActive(true);
		}
	}

	void EnableSheepRadars()
	{

		for (int i = 0; i < SheepRadars.Length; i++)
		{

			SheepRadars[i].SetActive(true);
		}
	}

	void EnableZebraRadars()
	{

		for (int i = 0; i < ZebraRadars.Length; i++)
		{

			ZebraRadars[i].SetActive(true);
		}
	}

	void EnableDinoRadars()
	{

		for (int i = 0; i < DinoRadars.Length; i++)
		{

			DinoRadars[i].SetActive(true);
		}
	}

	void EnableBearRadars()
	{

		for (int i = 0; i < BearRadars.Length; i++)
		{

			BearRadars[i].SetActive(true);
		}
	}



	void EnableCowRadars()
	{

		for (int i = 0; i < CowRadars.Length; i++)
		{

			CowRadars[i].SetActive(true);
		}
	}


	/// <summary>
	/// Needs LevelMissionpage.mee, GamePlayScript.mee, GameTimerHandler.myScript and
	/// PlayArea.mYScript to be set, and MissionsObj_ui to hold at least as many entries as the
	/// chosen level binds: two, or three from level 5 onward where a third kind is added.
	/// </summary>
	public void AssignTask()
	{

		// Cleared so ticks bound by an earlier level don't stay attached when the new level binds
		// fewer kinds.
		TickObj_Statue=null;
		TickObj_ElectrcBox=null;
		TickObj_Tanker=null;
		TickObj_Boat=null;
		TickObj_HouseTrailer=null;
		TickObj_Vehicles=null;
		TickObj_StreetLight=null;
		TickObj_People=null;
		TickObj_Dumpster=null;
		TickObj_Soldier=null;
		TickObj_damage=null;
		TickObj_Busstation=null;


		// Logs the value cached from Start or the previous call, before it is refreshed below.
		print(" --clevel "+CurrentLevel);

		// Cleared first so the list holds only the sprites the chosen branch adds; for a level
		// with no branch it stays empty.
		LevelMissionpage.mee.MyLevelMissionSprite.Clear();
		// The level in PlayerPrefs at call time picks the branch, not the value cached in Start.
		CurrentLevel = PlayerPrefs.GetInt(MyGameprefs.Current1Level);
		print(" clevel " + CurrentLevel);
		// Zeroes the static counters for the only four kinds any branch asks for: soldiers,
		// tankers, statues and boats.
		DinoCollider.Count_Soldier = 0;
		DinoCollider.Count_Tanker = 0;
		DinoCollider.Count_Statue = 0;
		DinoCollider.Count_Boats = 0;
		// Level 1 has its own if, and levels 2–6 and 7–13 form two separate else-if chains. Since
		// the level values never overlap, at most one branch runs. Levels outside 1–15 run none
		// and leave the time, timer, counts and TargetCount unchanged.
		if (CurrentLevel == 1)
		{
			LevelTime = 60;
			TargetCount = 4;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Tanker = 1;
			Count_Statue = 1;
			
			// CeilToInt leaves an int unchanged; the integer division and remainder do the work,
			// so 60 gives min 1 and sec 0, shown as 01 : 00.
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			// The time is wrapped in a rich-text color tag; for 300 seconds it reads 05 : 00.
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			// Sprite order matters: the n-th sprite added pairs with MissionsObj_ui[n], so here
			// Wall_image goes with the statue tick at slot 0 and Tanker_image with slot 1.
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Wall_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
		
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			TickObj_Statue = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
		}

		// Starts the chain for levels 2–6, each repeating the level 1 pattern with its own time
		// and counts.
		if (CurrentLevel == 2)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Soldier = 1;
			Count_Tanker = 2;
			TargetCount = 4;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[1].gameObject;

		}
		else if (CurrentLevel == 3)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			Count_Soldier = 4;
			Count_Tanker = 2;
			TargetCount = 9;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			

		}
		else if (CurrentLevel == 4)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Soldier = 8;
			Count_Tanker = 3;
			TargetCount = 11;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[1].gameObject;

		}
		else if (CurrentLevel == 5)
		{
			
			
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			// Level 5 is the first with three kinds, so it adds three sprites and uses slots 0 to
			// 2; TargetCount 11 equals 1 + 8 + 2.
			Count_Boats = 1;
			Count_Soldier = 8;
			Count_Tanker = 2;
			
			TargetCount = 11;
			
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			// Helicopter_image is the sprite paired with the boat count and its slot 0 tick.
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Helicopter_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			
			
			TickObj_Boat = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[2].gameObject;
			

		}
		else if (CurrentLevel == 6)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Soldier = 14;
			Count_Tanker = 4;
			TargetCount = 21;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[1].gameObject;

		}

		// A new if starts the chain for levels 7–13; the level values differ from the chain above,
		// so both never match.
		if (CurrentLevel == 7)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Statue = 1;
			Count_Soldier = 7;
			Count_Tanker = 4;
			TargetCount = 12;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			// statue1_image marks the statue in level 7; levels 10 and 15 use staue2_image
			// instead.
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.statue1_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Statue = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[2].gameObject;

		}
		else if (CurrentLevel == 8)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Soldier = 10;
			Count_Tanker = 4;
			TargetCount = 14;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[1].gameObject;

		}
		else if (CurrentLevel == 9 || CurrentLevel == 14)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Soldier = 21;
			Count_Tanker = 4;
			TargetCount = 25;
			
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[1].gameObject;

		}
		else if (CurrentLevel == 10 || CurrentLevel == 15)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			Count_Statue = 1;
			Count_Soldier = 15;
			Count_Tanker = 2;
			TargetCount = 19;
			
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.staue2_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			
			
			TickObj_Statue = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[2].gameObject;
			

		}

		else if (CurrentLevel == 11)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Boats = 2;
			Count_Soldier = 17;
			Count_Tanker = 4;
			
			TargetCount = 23;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Helicopter_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Boat = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[2].gameObject;
		}
		else if (CurrentLevel == 12)
		{
			
			
			// Only level 12 gets 360 seconds, shown as 06 : 00 because 360 / 60 = 6 and 360 % 60 =
			// 0.
			LevelTime = 360;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Boats = 1;
			Count_Soldier = 27;
			Count_Tanker = 4;
			
			TargetCount = 32;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Helicopter_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Boat = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[2].gameObject;

		}
		else if (CurrentLevel == 13)
		{
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			Count_Boats = 2;
			Count_Soldier = 24;
			Count_Tanker = 4;
			TargetCount = 32;
			min = Mathf.CeilToInt(LevelTime) / 60;
			sec = Mathf.CeilToInt(LevelTime) % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + min.ToString("00") + " : " + sec.ToString("00") + "</color> minutes";
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Helicopter_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add(LevelMissionpage.mee.Tanker_image);
			TickObj_Boat = GamePlayScript.mee.MissionsObj_ui[0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui[1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui[2].gameObject;
		}
		
		// Runs after the branches even when none matched, so the label shows TargetCountDone over
		// whatever TargetCount last held. It reads through myScript, which must be this registered
		// instance.
		PlayArea.mYScript.Text_TargetCount.text = "Target   \n" + myScript.TargetCountDone + " / " + myScript.TargetCount;
		// Called last, after the sprite list for this level has been filled.
		LevelMissionpage.mee.TasksinLevel(CurrentLevel);
	}



}
