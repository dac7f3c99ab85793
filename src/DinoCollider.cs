/*
 * Turns collisions and bullet hits into destruction scoring for a city level. CollionChecker reads
 * the tag of whatever was hit, adds points, bumps a per-kind counter, updates the matching task
 * line in CityTaskScript and hands the object to ForceObj. ForceObj retags the object so it is not
 * scored again, pushes it along DinoController's movement with a temporary Rigidbody and saves the
 * score to PlayerPrefs. Unless the game mode pref is 1, it also runs TargetCheck, which compares
 * every counter with the required counts and raises the static completion flag once all are met.
 * The static myScript, set in Awake, exposes the live instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class DinoCollider : MonoBehaviour
{
	/// <summary>
	/// Tallies of destroyed objects by kind, each compared in TargetCheck with the CityTaskScript
	/// field of like name. Most belong to one instance, but Count_Soldier, Count_Boats,
	/// Count_Tanker and Count_Statue are static, so every instance shares them and they keep their
	/// values across scene loads.
	/// </summary>
	public int Count_Cow;
	public int Count_Bear;
	public int Count_Apatosaurus;
	public int Count_Prasaaurolophs;
	public int Count_Sheep;
	public int Count_Zebra;
	public int Count_Stag;
	public int Count_OilTankers;
	public int Count_fan;
	public int Count_schoolStuff;
	public static int Count_Soldier;
	public int Count_Busstation;
	public int Count_restaurant;
	public int Count_Dumpster;
	public int Count_People;
	public int Count_Streetlight;
	public int Count_Vehicles;
	public int Count_HouserTrailer;
	public static int Count_Boats;
	public static int Count_Tanker;
	[Header("Dino collider")]
	public int Count_ElectroBox;
	public static int Count_Statue = 0;
	/// <summary>
	/// Running damage score. ForceObj shows it as "Damage n" in Text_ScoreInGame and saves it to
	/// the LevelScore pref, and TargetCheck compares it with Count_damage.
	/// </summary>
	public int ScoreInGame = 0;
	/// <summary>
	/// Set to true by TargetCheck when every target is met; nothing in this class sets it back to
	/// false.
	/// </summary>
	public static bool Is_LeveComplete = false;
	public Text Text_ScoreInGame;
	public GameObject BloodPart;
	protected GameObject BloodClone;
	/// <summary>
	/// Passed as the Mdata argument of CheckDataObj. That method only reassigns its own parameter,
	/// so these fields keep their initial value.
	/// </summary>
	public string StatueData = string.Empty;
	public string TankersData = string.Empty;
	private string damageData = string.Empty;
	private string HouseData = string.Empty;
	private string DumpData = string.Empty;
	private string peopleData = string.Empty;
	private string ElectrcBoxdata = string.Empty;
	private string BusStationData = string.Empty;
	private string VehiclesData = string.Empty;
	public string SoldierData = string.Empty;
	private string StreetLightdata = string.Empty;
	public string Boatsdata = string.Empty;
	private string SchoolData = string.Empty;
	private string OilTankersData = string.Empty;
	private string fanData = string.Empty;
	private string stagData = string.Empty;
	private string zebraData = string.Empty;
	private string SheepData = string.Empty;
	private string PrasaaurolophsData = string.Empty;
	private string ApatosaurusData = string.Empty;
	private string bearData = string.Empty;
	private string CowData = string.Empty;

	public GameObject Sound_HumanSmash;
	public GameObject Sound_Finish;
	public GameObject Sound_Hits;
	public GameObject Sound_Human;
	public GameObject Sound_Car;
	public GameObject[] Sound_Tree;

	/// <summary>
	/// Holds the instance whose Awake ran last; with several instances, only that one is reachable
	/// here.
	/// </summary>
	public static DinoCollider myScript = null;
	void Awake()
	{
		myScript = this;
	}
	/// <summary>
	/// Static fields outlive a scene, so the shared damage score and three of the static counters
	/// are cleared for a new level. Count_Boats is static as well but is not among them.
	/// </summary>
	void Start()
	{
		DamageScore = 0;
		Count_Statue = 0;
		Count_Tanker = 0;
		Count_Soldier = 0;
	}
	
	
	void Update()
	{
		
	}
	
	/// <summary>
	/// Adds a new AudioSource to the object on every call rather than reusing one, then plays the
	/// clip on it at once.
	/// </summary>
	void AddSound(GameObject Obj , AudioClip clip)
	{
		AudioSource source =  Obj.gameObject.AddComponent<AudioSource>();
		source.clip = clip;
		source.Play ();
	}
	/// <summary>
	/// Lets a bullet hit go through the same tag handling as a body collision.
	/// </summary>
	public void FromBulletHit(GameObject Obj,GameObject MainObj)
	{

		CollionChecker (Obj);
	}

	/// <summary>
	/// Copy of ScoreInGame, written by TargetCheck only when the level counts as complete.
	/// </summary>
	public static int DamageScore;
	private string TempCheck;
	/// <summary>
	/// The branches are separate ifs, each tested against the object's current tag. ForceObj retags
	/// to "SecondHit" or "Finish", and the heal and Hydrant branches never call it, so at most one
	/// scoring branch matches per call. The last block then sees the new tag. Most branches also
	/// require that the object has no Rigidbody, so something already flying from an earlier hit is
	/// not scored twice.
	/// </summary>
	public void CollionChecker(GameObject Obj)
	{
			
		// This if governs only the log line below; untagged objects are not logged.
		if(Obj.gameObject.tag != "Untagged")
		print (Obj.gameObject.name+" : "+Obj.gameObject.tag);
		// Heals by 60, clamped to the maximum. For example, with a maximum of 500 and health 470,
		// health becomes 530 and is then clamped to 500. The health bar fill becomes health
		// divided by maximum. Only happens when this collider's own object is not on layer 15.
		if(Obj.gameObject.tag == "breath" && this.gameObject.layer != 15)
		{
			DinoController.myScript.MainDino_player .DinoHealth += 60;
			if(DinoController.myScript.MainDino_player .DinoMainHealth< DinoController.myScript.MainDino_player .DinoHealth)
				DinoController.myScript.MainDino_player .DinoHealth =DinoController.myScript.MainDino_player .DinoMainHealth;
			
			DinoController.myScript.HealthObj_ui.fillAmount = (DinoController.myScript.MainDino_player .DinoHealth/ DinoController.myScript.MainDino_player .DinoMainHealth);
			Obj.gameObject.SetActive(false);
			
			
			
		}
	
		// Does not call ForceObj, so nothing in this branch changes the hydrant's tag. The blast
		// and its sound play on every hit, and ShotDino is called only when this object is off
		// layer 15.
		if(Obj.gameObject.tag == "Hydrant" )
		{
			print (this.name+"this: "+this.gameObject.tag);
			ScoreInGame += 10;
			Text_Up.myScript.TextUpClone2(10,Obj.transform.position);

			Obj.GetComponent<BarrelBlast>().MakeBlast ();

			PlayArea.mYScript.Sound_Blast1.Play ();

			if(this.gameObject.layer != 15)
			{
				Obj.GetComponent<BarrelBlast>().ShotDino();
			}
		}

		// ForceObj(0) below retags the soldier "Finish", so it gets no push and matches no branch
		// on later hits.
		if(Obj.gameObject.tag == "Soldier"  && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			Count_Soldier ++;
			ScoreInGame += 10;
			Text_Up.myScript.TextUpClone2(10,Obj.transform.position);

			PlayArea.mYScript.Sound_Human.Play();
			Obj.GetComponent<SoldierController>().Is_Counted = true;
			if(this.gameObject.layer != 15)
			{
				Obj.GetComponent<SoldierController>().RecieveDamage(100);
			}
			// Task progress counts only up to the target. For example, with a target of 3, the
			// first three soldiers each bump TargetCountDone and rewrite the task line; a fourth
			// adds score only. A target of 0 skips this block entirely.
			if(CityTaskScript.myScript.Count_Soldier > 0 && Count_Soldier <= CityTaskScript.myScript.Count_Soldier )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_Soldier , CityTaskScript.myScript.TickObj_Soldier.transform.GetChild (1).GetComponent<Text>(),Count_Soldier,CityTaskScript.myScript.Count_Soldier,SoldierData);
			}
			ForceObj(0 ,Obj.gameObject,false , false);
		}

		// Uses ForceObj's default flags: the object stays active and can move on every axis.
		if(Obj.gameObject.tag == "WoodFench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 2;
			ForceObj(50 ,Obj.gameObject);
			Text_Up.myScript.TextUpClone2(2,Obj.transform.position);
		}
		if(Obj.gameObject.tag == "StreetLight" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			Count_Streetlight ++;
			ScoreInGame += 10;
			Text_Up.myScript.TextUpClone2(10,Obj.transform.position);

			if(CityTaskScript.myScript.Count_StreetLight > 0 && Count_Streetlight <= CityTaskScript.myScript.Count_StreetLight )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_StreetLight , CityTaskScript.myScript.TickObj_StreetLight.transform.GetChild (1).GetComponent<Text>(),Count_Streetlight,CityTaskScript.myScript.Count_StreetLight,StreetLightdata);
			}
			ForceObj(100,Obj.gameObject,false , false);
		}

		if(Obj.gameObject.tag == "Tree_Palm" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 5;
			Text_Up.myScript.TextUpClone2(5,Obj.transform.position);
			ForceObj(50 ,Obj.gameObject,false , false);
		}
		if(Obj.gameObject.tag == "Tree_Big" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 7;
			Text_Up.myScript.TextUpClone2(7,Obj.transform.position);

			ForceObj(15 ,Obj.gameObject,false , false);
		}
		if(Obj.gameObject.tag == "Tree_Tall" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 8;
			Text_Up.myScript.TextUpClone2(8,Obj.transform.position);
			// The integer form of Random.Range excludes its upper bound, so this picks index 0, 1
			// or 2; Sound_Tree needs at least three entries.
			AddSound(Obj.gameObject ,Sound_Tree[Random.Range(0,3)].GetComponent<AudioSource>().clip );
			ForceObj(20 ,Obj.gameObject,false , false);
		}
		if(Obj.gameObject.tag == "Tree_Fat" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 2;
			Text_Up.myScript.TextUpClone2(2,Obj.transform.position);

			ForceObj(30 ,Obj.gameObject,false , false);
		}
		// Turns on the first child before the container is pushed.
		if(Obj.gameObject.tag == "Home_Container" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 50;
			Count_HouserTrailer ++;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			Obj.transform.GetChild (0).gameObject.SetActive(true);

			if(CityTaskScript.myScript.Count_HouseTrailer > 0 && Count_HouserTrailer <= CityTaskScript.myScript.Count_HouseTrailer )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_HouseTrailer , CityTaskScript.myScript.TickObj_HouseTrailer.transform.GetChild (1).GetComponent<Text>(),Count_HouserTrailer,CityTaskScript.myScript.Count_HouseTrailer,HouseData);
			}

			ForceObj(5 ,Obj.gameObject,false , false);
		}
		// Shows child 0 and hides child 1. ForceObj(0) then tags the dumpster "Finish", so it is
		// not moved and is never scored again.
		if(Obj.gameObject.tag == "Dumpster" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			Count_Dumpster ++;
			ScoreInGame += 60;
			Obj.transform.GetChild (0).gameObject.SetActive(true);
			Obj.transform.GetChild (1).gameObject.SetActive(false);
			Text_Up.myScript.TextUpClone2(60,Obj.transform.position);
			PlayArea.mYScript.Sound_Blast1.Play ();

			if(CityTaskScript.myScript.Count_Dumpster > 0 && Count_Dumpster <= CityTaskScript.myScript.Count_Dumpster )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_Dumpster , CityTaskScript.myScript.TickObj_Dumpster.transform.GetChild (1).GetComponent<Text>(),Count_Dumpster,CityTaskScript.myScript.Count_Dumpster,DumpData);
			}

			ForceObj(0 ,Obj.gameObject,false , false);
		}
		if(Obj.gameObject.tag == "GarbageCan" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ForceObj(30 ,Obj.gameObject,false , false);
			ScoreInGame += 3;
		}
		if(Obj.gameObject.tag == "GarbageBag" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3;

			ForceObj(45 ,Obj.gameObject,false , false);
		}
		// Counted only when this collider's own object is on layer 15. The log prints the count
		// from before this hit.
		if(Obj.gameObject.tag == "Electric_Boxes" && this.gameObject.layer == 15  && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			print(Count_ElectroBox+"disable............");

			Count_ElectroBox ++;
			ScoreInGame += 35;
			Text_Up.myScript.TextUpClone2(35,Obj.transform.position);
			Obj.transform.GetChild (0).gameObject.SetActive(true);
			Obj.transform.GetChild (1).gameObject.SetActive(false);
			if(CityTaskScript.myScript.Count_ElectrcBox > 0 && Count_ElectroBox <= CityTaskScript.myScript.Count_ElectrcBox )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_ElectrcBox , CityTaskScript.myScript.TickObj_ElectrcBox.transform.GetChild (1).GetComponent<Text>(),Count_ElectroBox,CityTaskScript.myScript.Count_ElectrcBox,ElectrcBoxdata);
			}
			ForceObj(145 ,Obj.gameObject,false , false);
		}
		if(Obj.gameObject.tag == "RoadBarrier" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3;
			ForceObj(45 ,Obj.gameObject,false , false);
		}
		if(Obj.gameObject.tag == "Chair_Wood" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3;
			ForceObj(60 ,Obj.gameObject,false , false);
		}
		if(Obj.gameObject.tag == "Bench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ForceObj(30 ,Obj.gameObject, false , false);
			ScoreInGame += 4;
		}
		if(Obj.gameObject.tag == "Box_Paper" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3;
			ForceObj(50 ,Obj.gameObject , false , false);
		}
		if(Obj.gameObject.tag == "Fench_Iron" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 5;
			ForceObj(60 ,Obj.gameObject , false , false);
		}
		// Pushed with no score and no counter.
		if(Obj.gameObject.tag == "House" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ForceObj(50 ,Obj.gameObject , false , false);
		}
		// Stops any hoMove, then turns off the agent, the NaviMeshManager expected beside it and
		// the Animator before the push is applied.
		if(Obj.gameObject.tag == "Vehicle" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			if(Obj.gameObject.GetComponent<hoMove>() != null)
			{
				Obj.gameObject.GetComponent<hoMove>().Stop();
			}
			Sound_Car.GetComponent<AudioSource>().Play ();

			ScoreInGame += 30;
			Count_Vehicles ++;
			Text_Up.myScript.TextUpClone2(30,Obj.transform.position);
			Obj.transform.GetChild (0).gameObject.SetActive(true);
			if(Obj.gameObject.GetComponent<NavMeshAgent>() != null)
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
				Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
			}
			if(Obj.gameObject.GetComponent<Animator>() != null)
			{
				Obj.gameObject.GetComponent<Animator>().enabled = false;
			}
			
			if(CityTaskScript.myScript.Count_Vehicles > 0 && Count_Vehicles <= CityTaskScript.myScript.Count_Vehicles )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_Vehicles , CityTaskScript.myScript.TickObj_Vehicles.transform.GetChild (1).GetComponent<Text>(),Count_Vehicles,CityTaskScript.myScript.Count_Vehicles,VehiclesData);
			}
			ForceObj(60 ,Obj.gameObject,false , false);
		}
		// Passing true for noY freezes the Rigidbody's Y position, so the boat is pushed only
		// sideways.
		if(Obj.gameObject.tag == "boat" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 30;
			Count_Boats ++;
			Text_Up.myScript.TextUpClone2(30,Obj.transform.position);
			Obj.transform.GetChild (0).gameObject.SetActive(true);
			PlayArea.mYScript.Sound_Blast1.Play ();
			if(Obj.gameObject.GetComponent<NavMeshAgent>() != null)
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
				Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
			}
			if(Obj.gameObject.GetComponent<Animator>() != null)
			{
				Obj.gameObject.GetComponent<Animator>().enabled = false;
			}
			if(CityTaskScript.myScript.Count_Boats > 0 && Count_Boats <= CityTaskScript.myScript.Count_Boats )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_Boat , CityTaskScript.myScript.TickObj_Boat.transform.GetChild (1).GetComponent<Text>(),Count_Boats,CityTaskScript.myScript.Count_Boats,Boatsdata);
			}
			ForceObj(60 ,Obj.gameObject,false , true);
		}
		
		// Guarded by childCount because some school assets may have no child to turn on.
		if(Obj.gameObject.tag == "schoolAsset" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 30;
			Count_schoolStuff ++;
			Text_Up.myScript.TextUpClone2(30,Obj.transform.position);
			if(Obj.transform.childCount > 0)
				Obj.transform.GetChild (0).gameObject.SetActive(true);

			if(Obj.gameObject.GetComponent<NavMeshAgent>() != null)
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
				Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
			}
			if(Obj.gameObject.GetComponent<Animator>() != null)
			{
				Obj.gameObject.GetComponent<Animator>().enabled = false;
			}
			
			if(CityTaskScript.myScript.Count_schoolStuff > 0 && Count_schoolStuff <= CityTaskScript.myScript.Count_schoolStuff )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_schoolStuff , CityTaskScript.myScript.TickObj_schoolStuff.transform.GetChild (1).GetComponent<Text>(),Count_schoolStuff,CityTaskScript.myScript.Count_schoolStuff,SchoolData);
			}
			ForceObj(60 ,Obj.gameObject, false , true);
		}
		
		if(Obj.gameObject.tag == "busstation" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 60;
			Count_Busstation ++;
			Text_Up.myScript.TextUpClone2(60,Obj.transform.position);
			PlayArea.mYScript.Sound_Blast2.Play ();
			Obj.transform.GetChild (0).gameObject.SetActive(true);
			if(CityTaskScript.myScript.Count_Busstation > 0 && Count_Busstation <= CityTaskScript.myScript.Count_Busstation )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_Busstation , CityTaskScript.myScript.TickObj_Busstation.transform.GetChild (1).GetComponent<Text>(),Count_Busstation,CityTaskScript.myScript.Count_Busstation,BusStationData);
			}
			
			ForceObj(100 ,Obj.gameObject,false , false);
		}

		// Like electric boxes, counted only when this collider's own object is on layer 15.
		if(Obj.gameObject.tag == "OilTanker" && this.gameObject.layer == 15 && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			print ("oilll ");
			ScoreInGame += 60;
			Count_OilTankers ++;
			Text_Up.myScript.TextUpClone2(60,Obj.transform.position);
			PlayArea.mYScript.Sound_Blast1.Play ();
			Obj.transform.GetChild (0).gameObject.SetActive(true);
			
			if(CityTaskScript.myScript.Count_OilTankers > 0 && Count_OilTankers <= CityTaskScript.myScript.Count_OilTankers )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_OilTankers , CityTaskScript.myScript.TickObj_OilTankers.transform.GetChild (1).GetComponent<Text>(),Count_OilTankers,CityTaskScript.myScript.Count_OilTankers,OilTankersData);
			}
			ForceObj(100 ,Obj.gameObject,false , false);
		}



		// Hides child 1; no child is switched on.
		if(Obj.gameObject.tag == "Fan" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 50;
			Count_fan ++;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			Obj.transform.GetChild(1).gameObject.SetActive(false);
			if(CityTaskScript.myScript.Count_fan > 0 && Count_fan <= CityTaskScript.myScript.Count_fan )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_fan , CityTaskScript.myScript.TickObj_fan.transform.GetChild (1).GetComponent<Text>(),Count_fan,CityTaskScript.myScript.Count_fan,fanData);
			}
			ForceObj(60 ,Obj.gameObject,false , false);
		}
		// Runs for any soldier still tagged "Soldier", including ones with a Rigidbody; one counted
		// above was already retagged by ForceObj.
		if(Obj.gameObject.tag == "Soldier")
		{
			Obj.GetComponent<SoldierController>().RecieveDamage(1000);
		}
		// ForceObj is called with _remove set, so the person is deactivated right after the push.
		// Count_People and the task line are updated after ForceObj, so the TargetCheck run inside
		// that call still sees the previous people count.
		if(Obj.gameObject.tag == "People" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			if(Obj.gameObject.GetComponent<PeopleRunning>() != null)
			{
				Obj.gameObject.GetComponent<PeopleRunning>().enabled = false;
			}
			
			Obj.gameObject.GetComponent<Animator>().SetTrigger("DieAnim");
			Obj.gameObject.GetComponent<Animator>().applyRootMotion = true;
			
			if(Obj.gameObject.GetComponent<NavMeshAgent>())
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
			}

			ScoreInGame += 50;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			if(BloodPart != null)
			{
				// Spawned at the origin and then parented with a zero local position, so the
				// effect sits at the person's pivot. BloodClone keeps only the most recent clone.
				BloodClone =  Instantiate(BloodPart , new Vector3(0,0,0) , Quaternion.identity) as GameObject;
				BloodClone.transform.parent = Obj.gameObject.transform;
				BloodClone.transform.localPosition = Vector3.zero;
				BloodClone.gameObject.SetActive(true);
			}
			ForceObj(80 ,Obj.gameObject , true , false);

			Count_People ++;
			if(CityTaskScript.myScript.Count_People > 0 && Count_People <= CityTaskScript.myScript.Count_People )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				CheckDataObj(CityTaskScript.myScript.TickObj_People , CityTaskScript.myScript.TickObj_People.transform.GetChild (1).GetComponent<Text>(),Count_People,CityTaskScript.myScript.Count_People,peopleData);
			}
		}

		// Animal branches do not test for a Rigidbody. Retagging to "SecondHit" is what stops a
		// second hit from scoring again. The score label is also refreshed inside the task block,
		// before ForceObj refreshes it again.
		if(Obj.gameObject.tag == "Stag" )
		{
			ScoreInGame += 50;
			Count_Stag ++;
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Stag > 0 && Count_Stag <= CityTaskScript.myScript.Count_Stag )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				print ("This is");
				Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
				CheckDataObj(CityTaskScript.myScript.TickObj_Stag , CityTaskScript.myScript.TickObj_Stag.transform.GetChild (1).GetComponent<Text>(),Count_Stag,CityTaskScript.myScript.Count_Stag,stagData);
			}
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			ForceObj(50 ,Obj.gameObject,false , false);
			Obj.gameObject.tag = "SecondHit";
		}


		if(Obj.gameObject.tag == "Zebra" )
		{
			ScoreInGame += 50;
			Count_Zebra ++;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);

			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Zebra > 0 && Count_Zebra <= CityTaskScript.myScript.Count_Zebra )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				print ("This is");
				Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
				CheckDataObj(CityTaskScript.myScript.TickObj_Zebra , CityTaskScript.myScript.TickObj_Zebra.transform.GetChild (1).GetComponent<Text>(),Count_Zebra,CityTaskScript.myScript.Count_Zebra,zebraData);
			}
			ForceObj(50 ,Obj.gameObject,false , false);
			Obj.gameObject.tag = "SecondHit";
		}

		if(Obj.gameObject.tag == "Sheep" )
		{
			ScoreInGame += 50;
			Count_Sheep ++;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Sheep > 0 && Count_Sheep <= CityTaskScript.myScript.Count_Sheep )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				print ("This is");
				Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
				CheckDataObj(CityTaskScript.myScript.TickObj_Sheep , CityTaskScript.myScript.TickObj_Sheep.transform.GetChild (1).GetComponent<Text>(),Count_Sheep,CityTaskScript.myScript.Count_Sheep,SheepData);
			}
			ForceObj(50 ,Obj.gameObject,false , false);
			Obj.gameObject.tag = "SecondHit";
		}

		// DinoChild2 counts toward Count_Prasaaurolophs and is worth 200.
		if(Obj.gameObject.tag == "DinoChild2" )
		{
			ScoreInGame += 200;
			Count_Prasaaurolophs ++;
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			Text_Up.myScript.TextUpClone2(200,Obj.transform.position);
			if(CityTaskScript.myScript.Count_Prasaaurolophs > 0 && Count_Prasaaurolophs <= CityTaskScript.myScript.Count_Prasaaurolophs )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				print ("This is");
				Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
				CheckDataObj(CityTaskScript.myScript.TickObj_Prasaaurolophs , CityTaskScript.myScript.TickObj_Prasaaurolophs.transform.GetChild (1).GetComponent<Text>(),Count_Prasaaurolophs,CityTaskScript.myScript.Count_Prasaaurolophs,PrasaaurolophsData);
			}
			ForceObj(50 ,Obj.gameObject,false , false);
			Obj.gameObject.tag = "SecondHit";
		}
		// DinoChild1 counts toward Count_Apatosaurus and is worth 150.
		if(Obj.gameObject.tag == "DinoChild1" )
		{
			ScoreInGame += 150;
			Count_Apatosaurus ++;
			Text_Up.myScript.TextUpClone2(150,Obj.transform.position);
			
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Apatosaurus > 0 && Count_Apatosaurus <= CityTaskScript.myScript.Count_Apatosaurus )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				print ("This is");
				Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
				CheckDataObj(CityTaskScript.myScript.TickObj_Apatosaurus , CityTaskScript.myScript.TickObj_Apatosaurus.transform.GetChild (1).GetComponent<Text>(),Count_Apatosaurus,CityTaskScript.myScript.Count_Apatosaurus,ApatosaurusData);
			}
			ForceObj(50 ,Obj.gameObject,false , false);
			Obj.gameObject.tag = "SecondHit";
		}
		if(Obj.gameObject.tag == "Bear" )
		{
			ScoreInGame += 150;
			Count_Bear ++;
			Text_Up.myScript.TextUpClone2(150,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Bear > 0 && Count_Bear <= CityTaskScript.myScript.Count_Bear )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				print ("This is");
				Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
				CheckDataObj(CityTaskScript.myScript.TickObj_Bear , CityTaskScript.myScript.TickObj_Bear.transform.GetChild (1).GetComponent<Text>(),Count_Bear,CityTaskScript.myScript.Count_Bear,bearData);
			}
			Obj.gameObject.tag = "SecondHit";
			ForceObj(50 ,Obj.gameObject,false , false);
		}

		if(Obj.gameObject.tag == "Cow" )
		{
			ScoreInGame += 100;
			Count_Cow ++;
			Text_Up.myScript.TextUpClone2(100,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Cow > 0 && Count_Cow <= CityTaskScript.myScript.Count_Cow )
			{
				CityTaskScript.myScript.TargetCountDone ++;
				Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
				CheckDataObj(CityTaskScript.myScript.TickObj_Cow , CityTaskScript.myScript.TickObj_Cow.transform.GetChild (1).GetComponent<Text>(),Count_Cow,CityTaskScript.myScript.Count_Cow,CowData);
			}
			ForceObj(50 ,Obj.gameObject,false , false);
			Obj.gameObject.tag = "SecondHit";
		}



		// An object pushed earlier in this same call still has its Rigidbody, because its removal
		// is delayed by 3 seconds, so only the layer changes. On a later hit, once the Rigidbody
		// is gone, the object is pushed again at 60 with no score or counter.
		if(Obj.gameObject.tag == "SecondHit" )
		{
			Debug.Log("in second hit " );
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				ForceObj(60 ,Obj.gameObject);

			}
			// Moves the hit object to layer 15, the layer the branches above test on this
			// collider's own object.
			Obj.layer = 15;
		}

	}
	
	
	/// <summary>
	/// Physical contacts use the same tag handling as bullet hits.
	/// </summary>
	void OnCollisionEnter(Collision Obj)
	{
		CollionChecker(Obj.gameObject);
	}
	/// <summary>
	/// speed 0 marks the object "Finish" with no physics. _remove deactivates it, and noY freezes
	/// vertical movement. Every call also refreshes the score text and pref, so callers add to
	/// ScoreInGame before calling.
	/// </summary>
	void ForceObj(float speed , GameObject obj , bool _remove = false,bool noY = false)
	{
		// Game mode 1 skips TargetCheck, so neither the target text nor level completion is
		// updated from here.
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode)==1)
		{}
		else
		{
			TargetCheck();
		}
		print (speed+"speed"+obj);
		// Retagging first means later branches in the same CollionChecker call do not match this
		// object again.
		obj.tag = "SecondHit";
		if(speed > 0 )
		{
			if(obj.gameObject.GetComponent<Rigidbody>()== null)
			{
				obj.AddComponent<Rigidbody>();
			}
			if(noY)
			{
				obj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			}
			// The push is the dino's movement vector scaled by speed. For example, movement (0, 0,
			// 1) at speed 60 gives a force of (0, 0, 60), applied with the default force mode.
			obj.GetComponent<Rigidbody>().AddForce(new Vector3(DinoController.myScript.DinoMovement.x , DinoController.myScript.DinoMovement.y , DinoController.myScript.DinoMovement.z)* speed);
			// The Rigidbody is removed after 3 seconds, so the object stops simulating. A later
			// hit then reaches the "SecondHit" block, which adds a new Rigidbody.
			Destroy(obj.GetComponent<Rigidbody>() ,3);
		}
		else
		{
			// Overrides the "SecondHit" tag set above, so the final block of CollionChecker does
			// not pick this object up.
			obj.tag = "Finish";
		}

		if(_remove)
		{

			obj.SetActive(false);
		}

		// The LevelScore pref is written only when the score label is assigned.
		if(Text_ScoreInGame != null)
		{
			Text_ScoreInGame.text = "Damage   "+ScoreInGame.ToString();
			PlayerPrefs.SetInt(MyGameprefs.LevelScore,ScoreInGame);
		}

	}
	/// <summary>
	/// Adds a Rigidbody with the given mass and removes it after 3 seconds. Unlike ForceObj, it
	/// applies no force and does not check for an existing Rigidbody.
	/// </summary>
	void AddWeight( float Weight ,GameObject obj)
	{
		print (" Aspeed"+obj);
		obj.AddComponent<Rigidbody>();
		obj.GetComponent<Rigidbody>().mass = Weight;
		
		Destroy(obj.GetComponent<Rigidbody>() ,3);
		
		
	}
	/// <summary>
	/// Rewrites one task line. Once the count reaches the target, the line turns green and reads
	/// "Task Completed"; otherwise it shows "label: count/target". A null TickObj makes this a
	/// no-op.
	/// </summary>
	public void CheckDataObj(GameObject TickObj , Text TextObj , int remainCount , int mainCount , string Mdata)
	{
		if(TickObj != null)
		{
			if(remainCount >= mainCount)
			{
				TextObj.color = Color.green;
				TextObj.text = "Task Completed";
			}
			else
			{
				// On the first count the whole text is taken as the label; after that, the label
				// is the text before the first colon. For example, "Cars" becomes "Cars: 1/3" and
				// then "Cars: 2/3". A target of 1 goes straight to "Task Completed".
				Mdata = remainCount == 1?TextObj.text: TextObj.text.Split(':')[0];
				TextObj.text = Mdata+": "+remainCount+"/"+mainCount;
			}
		}
	}
	/// <summary>
	/// Refreshes the "done / total" target text first, then checks completion. The check can pass
	/// again on later calls, and each pass rewrites DamageScore with the current score.
	/// </summary>
	public void TargetCheck()
	{
		PlayArea.mYScript.Text_TargetCount.text =  "Target   \n" + CityTaskScript.myScript.TargetCountDone+" / "+CityTaskScript.myScript.TargetCount;
		// Every counter must be at least its required count, and the score at least Count_damage.
		// A requirement of 0 is met from the start. For example, with 2 vehicles and 3 people
		// required, everything else 0 and Count_damage 100, two vehicles (60) and three people
		// (150) give a score of 210 and complete the level.
		if(Count_Statue >= CityTaskScript.myScript.Count_Statue && 
			Count_ElectroBox >= CityTaskScript.myScript.Count_ElectrcBox && 
			Count_Tanker >= CityTaskScript.myScript.Count_Tanker && 
			Count_Boats >= CityTaskScript.myScript.Count_Boats &&
			Count_HouserTrailer >= CityTaskScript.myScript.Count_HouseTrailer && 
			Count_Vehicles >= CityTaskScript.myScript.Count_Vehicles && 
			Count_Streetlight >= CityTaskScript.myScript.Count_StreetLight && 
			Count_People >= CityTaskScript.myScript.Count_People && 
			Count_Dumpster >= CityTaskScript.myScript.Count_Dumpster &&
			Count_Soldier >= CityTaskScript.myScript.Count_Soldier &&
			Count_Busstation >= CityTaskScript.myScript.Count_Busstation &&
			Count_Boats >= CityTaskScript.myScript.Count_Boats && 
			Count_schoolStuff >= CityTaskScript.myScript.Count_schoolStuff && 
			Count_fan >= CityTaskScript.myScript.Count_fan && 
			Count_OilTankers >= CityTaskScript.myScript.Count_OilTankers && 
			ScoreInGame >= CityTaskScript.myScript.Count_damage &&
			Count_Stag >= CityTaskScript.myScript.Count_Stag && 
			Count_Zebra >= CityTaskScript.myScript.Count_Zebra && 
			Count_Sheep >= CityTaskScript.myScript.Count_Sheep && 
			Count_Prasaaurolophs >= CityTaskScript.myScript.Count_Prasaaurolophs && 
			Count_Apatosaurus >= CityTaskScript.myScript.Count_Apatosaurus && 
			Count_Bear >= CityTaskScript.myScript.Count_Bear && 
			Count_Cow >= CityTaskScript.myScript.Count_Cow)
		{
			print ("Level Complete "+ScoreInGame);
			// Stores the score at completion in the static field, where it survives a scene
			// change.
			DamageScore = ScoreInGame;
			Is_LeveComplete = true;
		}
	}

}
