/*
 * Drives a menu scene: it seeds first-run PlayerPrefs defaults, picks a quality level, and routes
 * UI button presses by the pressed object's name. Forward navigation hides the current page,
 * pushes it onto lastPage_opened and shows the next page. The back button pops that list to reopen
 * the previous page. Page changes are covered by a shutter image whose fill is tweened from 0 to 1
 * and back, and the methods that show a page reopen it after a 0.7 second delay. Starting a level
 * copies its mission texts into static fields, then loads the game scene through the loading
 * scene.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {

	/// <summary>
	/// Set in Awake to the latest instance, so TasksinLevel and other code can reach the live menu
	/// through the class.
	/// </summary>
	public static  MenuScript myScript;
	/// <summary>
	/// Read once in Start: when true, the menu skips straight to the dino page, then the flag is
	/// cleared so only one scene load acts on it.
	/// </summary>
	public  static bool ComingForLevels=false;
	public static string MainGameScene="SambaGamePlay";

	public GameObject MyGameCam;
	public GameObject MyGameCamPivot;
	/// <summary>
	/// Being static, the task count and the four task strings stay readable after the game scene
	/// loads; TasksinLevel fills both.
	/// </summary>
	public static int TotalTasksInlevels=0;
	public static string[] TaskTextt=new string[4];
	
	
	bool Is_Btn_Home_Store;
	bool Is_Btn_City_ST;
	bool Is_Btn_Forest_ST;
	bool Is_Btn_Home_ST;
	bool Is_Btn_MG_ST;
	bool Is_Btn_Arrow1_ST;
	bool Is_Btn_Arrow2_ST;
	
	
	
	public GameObject[] Btn_Levels;
	bool Is_Btn_Home_SL;


	public GameObject[] Btn_LevelsC;
	bool Is_Btn_Home_SLC;
	
	public bool Is_Btn_Home_DS;
	public GameObject Pos_AtDS;
	public GameObject Pos_AtMenu;
	bool Is_MoveToDs=false;
	bool Is_MoveToMenu;
	public GameObject[] Dinosaurs;
	public GameObject Sound_Button;
	
	public GUITexture _lockSymbol;
	
	
	public Image Shuuter;
	public GameObject Menu_Ui;
	public GameObject LevelSelection_Ui;
	public GameObject Upgrade_Ui;
	public GameObject Store_Ui;
	public GameObject Nocash_Ui;
	public GameObject Settings_Ui;
	
	
	/// <summary>
	/// History of hidden pages used as a stack: forward buttons add the page they leave, Back_btn
	/// reads and removes the last entry, and starting a level clears it.
	/// </summary>
	public List<GameObject> lastPage_opened;
	
	public AudioSource MbtnSound;

	RaycastHit hit;
	Ray ray;

	public void ButtonSound()
	{
		MbtnSound.Play();
	}
	void Awake()
	{
		myScript=this;
		if(!PlayerPrefs.HasKey(MyGameprefs.GameMode))
		{
			PlayerPrefs.SetInt(MyGameprefs.GameMode,0);	
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.GameTheme))
		{
			PlayerPrefs.SetInt(MyGameprefs.GameTheme,1);	
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckdLevels))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckdLevels,1);
			
			PlayerPrefs.SetInt(MyGameprefs.Coinns,0);
			
		}
		
		Is_MoveToDs=false;
	}
	// Use this for initialization
	void Start () {
		
		print(SystemInfo.processorCount +"------- SystemInfo.graphicsMemorySize ::" +SystemInfo.graphicsMemorySize);
		
		// Devices reporting more than 260 MB of graphics memory get quality level 1; smaller ones
		// get level 0.
		if(SystemInfo.graphicsMemorySize>512)
		{
			QualitySettings.SetQualityLevel(1,true);
		}
		else if(SystemInfo.graphicsMemorySize>260)
		{
			QualitySettings.SetQualityLevel(1,true);
			
			
			
		}
		else
		{
			QualitySettings.SetQualityLevel(0,true);
			
			
			
			
		}
		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino1))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino1,"false");
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino2))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino2,"false");
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino3))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino3,"false");
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino4))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino4,"false");
		}
		// Dinos 6 to 10 are seeded only when the dino 5 key is absent, so on first run they are
		// written together.
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino5))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino5,"false");
			
			PlayerPrefs.SetString(MyGameprefs.UnLckDino6,"false");
			
			PlayerPrefs.SetString(MyGameprefs.UnLckDino7,"false");
			
			PlayerPrefs.SetString(MyGameprefs.UnLckDino8,"false");
			
			PlayerPrefs.SetString(MyGameprefs.UnLckDino9,"false");
			
			PlayerPrefs.SetString(MyGameprefs.UnLckDino10,"false");
			
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckLevels1))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1,1);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckLevels2))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2,1);
		}
		
		
		
		
		// Opens the shutter from fully covered (fill 1) to 0 after a 0.7 s delay, revealing the
		// menu.
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		
		LevelCheck();
		
		
		
		// Passes the current first-set level and the menu page type to the ad rotation helper.
		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level),AdsPageType.menu,false,true);
		DinoCollider.Is_LeveComplete=false;
		if(ComingForLevels)
		{
			OpenLevelSelection();
		}
		ComingForLevels=false;
	}
	
	
	#region CHeck theme or mode
	//Check for unlocked level--------------
	int UnLckLevelCount2;
	/// <summary>
	/// Caches both unlocked-level counts for ButtonEventDown and starts the level selection page at
	/// the highest unlocked level of the first set.
	/// </summary>
	void LevelCheck()
	{
		UnLckLevelCount=PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1);
		UnLckLevelCount2=PlayerPrefs.GetInt(MyGameprefs.UnLckLevels2);
		LevelSelectionPage.CurrentLevel=UnLckLevelCount;
		print("------------->"+PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
	}
	
	
	void ButtonEventDown(Vector3 Pos)
	{
		
		
		// Button z responds only when z is below the unlocked count: with 3 levels unlocked,
		// buttons 0 to 2 respond and button 2 stores level 3. Btn_LevelsC needs at least 21
		// entries.
		for(int z=0;z<21;z++)
		{
			
			if((Btn_LevelsC[z].GetComponent<GUITexture>().GetScreenRect().Contains(Pos)&&(UnLckLevelCount>z)))
			{
				
				PlayerPrefs.SetInt(MyGameprefs.GameTheme,1);
				Sound_Button.GetComponent<AudioSource>().Play();
				print("This is level Button Down");
				
				
				PlayerPrefs.SetInt(MyGameprefs.Current1Level,z+1);
				DinoSelIn();
				SelectLevelCOut();
				
				
			}
			
		}
		
		// Same test for the second set of ten buttons, checked against UnLckLevelCount2 and stored
		// as Current2Level.
		for(int z=0;z<10;z++)
		{
			
			if((Btn_Levels[z].GetComponent<GUITexture>().GetScreenRect().Contains(Pos)&&(UnLckLevelCount2>z)))
			{
				
				Sound_Button.GetComponent<AudioSource>().Play();
				print("This is level Button Down");
				
				
				PlayerPrefs.SetInt(MyGameprefs.Current2Level,z+1);
				DinoSelIn();
				SelectLevelOut();

				
				
			}
			
		}
		
		
	}
	
	
	
	/// <summary>
	/// The theme is set to 1 before the test, so the main game scene name is handed to Loading_RS
	/// and the Loading scene is loaded.
	/// </summary>
	void CheckTheme()
	{
		Debug.Log("Theme....... "+PlayerPrefs.GetInt(MyGameprefs.GameTheme));
		PlayerPrefs.SetInt(MyGameprefs.GameTheme,1);
		if(PlayerPrefs.GetInt(MyGameprefs.GameTheme)==1)
		{
			Loading_RS.levelName=MainGameScene;
			Application.LoadLevel("Loading");
		}
		else
		{
			Loading_RS.levelName="Forest_Final";
			Application.LoadLevel("Loading");
		}
	}
	#endregion
	
	/// <summary>
	/// Debounce flag: BUttonClick clears it and MakeButtonsWork sets it again 0.7 s later, so
	/// presses inside that window are dropped.
	/// </summary>
	bool ClickWork=true;
	void MakeButtonsWork()
	{
		ClickWork=true;
	}
	
	/// <summary>
	/// Closes the shutter, hides the main menu, records it as the back target and shows the dino
	/// page, which reopens the shutter.
	/// </summary>
	public void OpenLevelSelection()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		Menu_Ui.gameObject.SetActive(false);
		lastPage_opened.Add(Menu_Ui);
		DinoSelIn();
	}
	
	/// <summary>
	/// Dispatches on the pressed object's name through independent if checks. A name that matches
	/// none of them still plays the sound and starts the debounce.
	/// </summary>
	public void BUttonClick(GameObject _Obj)
	{
		if(!ClickWork)
		{
			return;
		}
		ClickWork=false;
		
		Invoke("MakeButtonsWork",0.7f);
		
		ButtonSound();
		
		// "ls_selection" opens the dino page first, as OpenLevelSelection does.
		if(_Obj.name=="MenuPlay" ||_Obj.name=="ls_selection")
		{		
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			_Obj.transform.parent.gameObject.SetActive(false);
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			DinoSelIn();
			
		}
		
		if(_Obj.name=="set_btn")
		{		
			// The settings page reopens the shutter itself: a closing tween now and an opening
			// tween delayed by 0.7 s.
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			_Obj.transform.parent.gameObject.SetActive(false);
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			Settings_Ui.SetActive(true);
		}
		
		// LevelPlay keeps its own page visible, while charaselect hides it; in both cases the
		// scene changes right after.
		if(_Obj.name=="LevelPlay"||_Obj.name=="charaselect")
		{		
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			if(_Obj.name=="charaselect")
			{
			_Obj.transform.parent.gameObject.SetActive(false);
			}
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			// Clamps the chosen level to the unlocked count: choosing 7 with 5 unlocked plays
			// level 5.
			if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=LevelSelectionPage.CurrentLevel)
			{
				PlayerPrefs.SetInt(MyGameprefs.Current1Level,LevelSelectionPage.CurrentLevel);
			}
			else
			{
				PlayerPrefs.SetInt(MyGameprefs.Current1Level,PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
			}
			TasksinLevel(PlayerPrefs.GetInt(MyGameprefs.Current1Level));
			print(PlayerPrefs.GetInt(MyGameprefs.Current1Level)+" This is level Button Down "+LevelSelectionPage.CurrentLevel);
			// History is cleared because the scene load that follows leaves this menu.
			lastPage_opened.Clear();
			CheckTheme();
		}
		if(_Obj.name=="Back_btn")
		{
			
			
			
			Debug.Log("last page "+lastPage_opened.Count);
			
				
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));	
			
			_Obj.transform.parent.gameObject.SetActive(false);
			GameObject ObjName=null;
			// The loop leaves ObjName at the last entry, which is the page hidden most recently.
			// RemoveAt then pops it, so the list must hold at least one entry here.
			for(int i=0;i<lastPage_opened.Count;i++)
			{
				ObjName=lastPage_opened[i];
				
			}
			
			Debug.Log("count "+lastPage_opened.Count+" :: "+ObjName);
			lastPage_opened.RemoveAt(lastPage_opened.Count-1);
			// Only these four pages are restored; any other popped object leaves the screen with
			// the shutter closed.
			if(ObjName==Menu_Ui)
			{
				MenuIn();
			}
			if(ObjName==LevelSelection_Ui)
			{
				SelectLevelCIn();
			}
			if(ObjName==Upgrade_Ui)
			{
				DinoSelIn();
			}
			if(ObjName==Store_Ui)
			{
				StoreIn();
			}
			
			Debug.Log("count "+lastPage_opened.Count+" < :: ");
			
		}
		
		if(_Obj.name=="Store_btn")
		{
			
				
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));	
			
			_Obj.transform.parent.gameObject.SetActive(false);
			// From the no-cash popup, the popup itself is not pushed; instead the dino page beneath
			// it is hidden and pushed as the back target.
			if(_Obj.transform.parent.name!="NoCashPop")
			{
				lastPage_opened.Add(_Obj.transform.parent.gameObject);
			}
			else
			{
				Debug.Log(lastPage_opened.Count+" count ");
				Upgrade_Ui.SetActive(false);
				lastPage_opened.Add(Upgrade_Ui);
			}
			StoreIn();
		}
		
		if(_Obj.name=="DinoPlay")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			_Obj.transform.parent.gameObject.SetActive(false);
			
			// Confirms the displayed dino through the upgrade page before moving on to level
			// selection.
			UpgardePage.mee.charSelect();
			
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			SelectLevelCIn();
		}
		if(_Obj.name=="DinoBuy")
		{
			
			UpgardePage.mee.checkBuy();
			
		}
		if(_Obj.name=="CloseNoCash")
		{
			Nocash_Ui.SetActive(false);
		}
		
		
		if(_Obj.name=="prevLevel")
		{
			LevelSelectionPage.mee.PrevLevel();
			
			
			
		}
		if(_Obj.name=="NextLevel")
		{
			
			
			
			LevelSelectionPage.mee.NextLevel();
			
		}
		
		if(_Obj.name=="PrevDino")
		{
			
			
			
			UpgardePage.mee.PrevDino();
			
		}
		if(_Obj.name=="NextDino")
		{
			
			
			
			UpgardePage.mee.NextDino();
			
		}
		
	}
	/// <summary>
	/// Receives iTween's per-frame value; fill 1 hides the screen and 0 shows it.
	/// </summary>
	void tweenOnUpdateCallBack(float newValue)
	{
		Shuuter.fillAmount=newValue;
	}
	void ButtonEventUp(Vector2 Pos)
	{
		
	}
	
	
	//MENU IN--------
	void MenuIn()
	{
		// Snaps the camera to the menu pose, then MoveFrom slides it in from 10 units back along z
		// over one second.
		MyGameCam.gameObject.transform.position=Pos_AtMenu.transform.position;
		MyGameCam.gameObject.transform.rotation=Pos_AtMenu.transform.rotation;
		
		iTween.MoveFrom(MyGameCam.gameObject,iTween.Hash("z",Pos_AtMenu.transform.position.z-10f,"easetype",iTween.EaseType.linear,"time",1));
		
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		Menu_Ui.SetActive(true);
	}
	
	void SetIn()
	{
		
	}
	void StoreIn()
	{
		
		
		
		Store_Ui.SetActive(true);
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		
	}
	
	void StoreOut()
	{
		
		
		
	}
	
	
	//select mode ..............IIN-----------------
	void SelectModeIN()
	{
		
		
	}
	
	void SMBtnsAnimIn()
	{
		
	}
	
	//SELECT MODE OUT --------------
	void SelectModeOut()
	{
		
		
	}
	
	
	void SMBtnsAnimOut()
	{
		
	}
	
	
	
	
	void SelectThemeIN()
	{
		
		
	}
	void STBtnsAnimIn()
	{
		
		
	}
	
	void STBtnsAnimOut()
	{
		
		
	}
	void SelectThemeOUT()
	{
		
		
	}
	
	void SelectLevelIn()
	{
		
		
	}
	void ActiveScroll()
	{
		// Sets the selection flag on the LevelScroll instance; DeActiveScroll clears it.
		LevelScroll.myScript.Is_LevelSel=true;
	}
	void SelectLevelOut()
	{
		
		
	}
	void DeActiveScroll()
	{
		LevelScroll.myScript.Is_LevelSel=false;
	}

	
	
	void SelectLevelCIn()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		
		LevelSelection_Ui.SetActive(true);
	}
	void ActiveScroll2()
	{
	}
	void SelectLevelCOut()
	{
		
		
	}
	void DeActiveScroll2()
	{
		LevelScroll2.myScript.Is_LevelSel2=false;
	}
	
	/// <summary>
	/// Shows the upgrade page and reopens the shutter after 0.7 s. The two flags mark the dino view
	/// as current and the menu as not.
	/// </summary>
	void DinoSelIn()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		Upgrade_Ui.SetActive(true);
		
		
		Is_MoveToDs=true;
		Is_MoveToMenu=false;
		
	}
	
	void DSBtnsAnimIn()
	{
		
		
	}
	
	void DinoSelOut()
	{
		
		
	}
	
	void DSBtnsAnimOut()
	{
		
	}
	
	int DinoCount;
	public GameObject DinoCam;
	/// <summary>
	/// Shows only the chosen dino among indices 0 to 9, so Dinosaurs needs at least ten entries. It
	/// aims DinoCam with the rotation of that dino's first child.
	/// </summary>
	public void DinoSelection(int dinoIndex)
	{
		DinoCount=dinoIndex;
		
		for(int i=0;i<=9;i++)
		{
			
			if(i==DinoCount)
			{
				Dinosaurs[DinoCount].gameObject.SetActive(true);
				
				DinoCam.transform.rotation=Dinosaurs[DinoCount].transform.GetChild(0).transform.rotation;
				
				// Dino 0 snaps to its child's position and slides in from 70 units further along
				// z. Other dinos glide from the camera's current spot to the child position in one
				// second.
				if(DinoCount==0)
				{
					DinoCam.transform.position=Dinosaurs[DinoCount].transform.GetChild(0).transform.position;
					iTween.MoveFrom(DinoCam.gameObject,iTween.Hash("z",Dinosaurs[DinoCount].transform.GetChild(0).transform.position.z+70f,"time",1,"easetype",iTween.EaseType.linear));
				
				}
				else
				{
				iTween.MoveTo(DinoCam.gameObject,iTween.Hash("position",Dinosaurs[DinoCount].transform.GetChild(0).transform.position,"time",1,"easetype",iTween.EaseType.linear));
				}
				
			}
			else
			{
				
				Dinosaurs[i].gameObject.SetActive(false);
				
			}
			
			
		}
		
		
		
		
	}
	/// <summary>
	/// Repeats the visibility pass for the stored DinoCount and sets the lock icon. The icon is
	/// hidden for dino 0 and shown for dinos 1 to 4 whose unlock pref reads "false". It is left
	/// unchanged for higher indices.
	/// </summary>
	void DinoSelection1()
	{
		
		
		for(int i=0;i<=9;i++)
		{
			
			if(i==DinoCount)
			{
				Dinosaurs[DinoCount].gameObject.SetActive(true);
				
			}
			else
			{
				
				Dinosaurs[i].gameObject.SetActive(false);
				
			}
			
			
		}
		
		if(DinoCount==0)
		{
			
			_lockSymbol.GetComponent<GUITexture>().enabled=false;
		}
		
		
		
		
		
		
		if(DinoCount==1)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino2)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=false;
			}
		}
		
		if(DinoCount==2)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino3)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=false;
			}
		}
		
		if(DinoCount==3)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino4)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=false;
			}
		}
		
		if(DinoCount==4)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino5)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled=false;
			}
		}
		
		
		
		
		
		
	}
	
	#region Levells
	
	public UnityEngine.UI.Text[] Missions_level;
	
	
	/// <summary>
	/// Per-level data set in the inspector: a preview image and mission strings, of which
	/// TasksinLevel reads the first four.
	/// </summary>
	[System.Serializable]
	public class Leveldata
	{
		public Sprite lvlimage;
		
		public string[] MissionData;
	}
	public Leveldata[] MissionsInLevel;
	
	public Texture LockedTexture;
	public Texture[] UnLockedTexture;
	public Texture LockedTexture_F;
	public Texture[] UnLockedTexture_F;
	int UnLckLevelCount;
	
	public UnityEngine.UI.Text Levelreward_txt;
	public UnityEngine.UI.Image Level_imge;
	
	/// <summary>
	/// level is 1-based: level 1 reads MissionsInLevel[0]. Each level needs at least 4 MissionData
	/// strings; blank ones are not counted as tasks.
	/// </summary>
	void TasksinLevel(int level)
	{
		print("aaa");
		TotalTasksInlevels=0;
		
			// Blank missions leave empty slots in TaskTextt but are not counted, so two filled
			// strings give TotalTasksInlevels 2.
			for(int i=0;i<4;i++)
			{			
				Missions_level[i].text=myScript.MissionsInLevel[level-1].MissionData[i];
				
				if(Missions_level[i].text==string.Empty)
				{
					TaskTextt[i]=string.Empty;
				}else
				{
					TaskTextt[i]=Missions_level[i].text;
					TotalTasksInlevels+=1;
				}
			}
			
			
			// The reward is the level times 300 coins, so level 4 shows 1200, wrapped in a red
			// rich-text color tag.
			Levelreward_txt.text="Level Reward <color=#FF0000FF> "+(level*300) +"</color> coins";
		

		
	}
	#endregion
}
