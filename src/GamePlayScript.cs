/*
 * Sets up the play scene from the stored game mode and routes in-game button presses. Arcade mode
 * gives a 600-second countdown and starts play at once. Mission mode on the main scene with theme
 * 1 shows the pre-level task panel. One second after Start, the four mission slots are filled from
 * MenuScript.TaskTextt. ButtonClicks dispatches on the pressed object's name. The minimap button
 * pauses time and widens the minimap camera, and closeBtnPause restores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayScript : MonoBehaviour
{
    public GameObject TaskObj;
    public GameObject NewPrelevelTask;
    bool MissionsOped;
    public Image[] MissionsObj_ui;
    public CamScript CamScriptObj;

    public GameObject LegendMapObj;
    public GameObject MinmapCam;
    public GameObject RefMiniMap1;
    public GameObject RefMiniMap2;
    public GameObject DinoArrow;

    public HelpPopUp hlp;

    public Camera pointerCam;
    /// <summary>
    /// Static, so other scripts can read the zoom state. Start resets it because statics outlive a
    /// scene reload.
    /// </summary>
    public static bool IsZoomed;

    public static bool dragBegin;

    /// <summary>
    /// Set in Start, so it is null for anything that reads it earlier.
    /// </summary>
    public static GamePlayScript mee = null;

    void Start()
    {
        mee = this;
        IsZoomed = false;

        if (PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1)
            ArcadeMode();
        else
            MissonMode();

        // Deferred by one second rather than run now. It reads MenuScript.TaskTextt and
        // LevelMissionpage.mee, which must be ready by then.
        Invoke("SetMissionData", 1f);

    }

    // Update is called once per frame
    void Update()
    {

    }


    void ArcadeMode()
    {
        print("Game In Arcade Mode");
        // Arcade runs on a fixed 600-second (10-minute) clock, whatever limit a task script sets.
        GameTimerHandler.myScript.mf_LevelCompleteTimer = 600;
        PlayArea.mYScript.Is_GameStarted = true;
    }

    void MissonMode()
    {
        print("Game In Misson Mode");


        // Only the main game scene with theme 1 shows the task panel and starts CityTaskScript.
        // Any other mission setup does nothing here.
        if (Application.loadedLevelName == MenuScript.MainGameScene && PlayerPrefs.GetInt (MyGameprefs.GameTheme) == 1)
        {
            NewPrelevelTask.SetActive(true);
            TaskObj.GetComponent<CityTaskScript>().TaskIn();
        }

        else
        {
        }
    }

    /// <summary>
    /// Toggles a panel between local y 150 (open) and 18 (closed), tweening over half a second.
    /// </summary>
    public void Mission_btn(GameObject _refObj)
    {
        if (!MissionsOped)
        {
            MissionsOped = true;
            iTween.MoveTo(_refObj, iTween.Hash("y", 150, "time", 0.5f, "islocal", true));
        }

        else
          if (MissionsOped)
        {
            MissionsOped = false;
            iTween.MoveTo(_refObj, iTween.Hash("y", 18, "time", 0.5f, "islocal", true));
        }
    }

    public void SetMissionData()
    {
        // Assumes at least four entries in MissionsObj_ui, TaskTextt and MyLevelMissionSprite.
        for (int i = 0; i < 4; i++)
        {
            print(MissionsObj_ui[i].gameObject.transform.GetChild(1).name + "   -- Textt  " + MenuScript.TaskTextt[i]);
            // Child 1 of each slot holds its Text. The text is written before the empty check, so
            // an empty slot is set and then destroyed.
            MissionsObj_ui[i].gameObject.transform.GetChild(1).GetComponent<Text>().text = MenuScript.TaskTextt[i];

            // An empty task text removes its slot entirely. Otherwise the slot gets the sprite at
            // the same index.
            if (MenuScript.TaskTextt[i] == string.Empty)
            {
                Destroy(MissionsObj_ui[i].gameObject);
            }
            else
            {
                MissionsObj_ui[i].GetComponent<Image>().sprite = LevelMissionpage.mee.MyLevelMissionSprite[i];
            }
        }
    }

    /// <summary>
    /// Both cameras switch together, 40 when zoomed and 60 otherwise, so the pointer view stays
    /// matched to the main view.
    /// </summary>
    public void ZoomInOut()
    {
        IsZoomed = !IsZoomed;

        if (IsZoomed)
        {
            GetComponent<Camera>().fieldOfView = 40;
            pointerCam.fieldOfView = 40;
        }
        else
        {
            GetComponent<Camera>().fieldOfView = 60;
            pointerCam.fieldOfView = 60;
        }
    }


    /// <summary>
    /// Each check is separate and the names differ, so one press triggers at most one action.
    /// </summary>
    public void ButtonClicks(GameObject _obj)
    {
        if (_obj.name == "closeBtn")
        {
            _obj.transform.parent.gameObject.SetActive(false);
        }
        if (_obj.name == "HelpcloseBtn")
        {
            NewPrelevelTask.SetActive(true);
            _obj.transform.parent.gameObject.SetActive(false);
        }

        if (_obj.name == "PauseBtn")
        {
            PlayArea.mYScript.PauseClick();
        }

        // Undoes miniMap_btn. It resumes time, shrinks the minimap back to 80, takes RefMiniMap2's
        // culling mask, resets the arrow scale and reattaches the camera under the followed
        // target's parent.
        if (_obj.name == "closeBtnPause")
        {
            Time.timeScale = 1;
            _obj.transform.parent.gameObject.SetActive(false);
            MinmapCam.GetComponent<Camera>().orthographicSize = 80f;
            MinmapCam.transform.GetChild(0).GetComponent<Camera>().orthographicSize = 80f;
            MinmapCam.GetComponent<Camera>().cullingMask = RefMiniMap2.GetComponent<Camera>().cullingMask;
            DinoArrow.transform.localScale = Vector3.one;
            MinmapCam.transform.localPosition = new Vector3(0f, 800f, 0f);
            MinmapCam.GetComponent<Camera>().transform.parent = MinmapCam.GetComponent<FollowDinoCam>().Target.transform.parent;
            // Position and angles are set again after reparenting. Only these values hold in the
            // new parent's space: 800 units above, looking straight down.
            MinmapCam.GetComponent<Camera>().transform.localPosition = new Vector3(0, 800, 0);
            MinmapCam.GetComponent<Camera>().transform.localEulerAngles = new Vector3(90, 0, 0);
        }

        if (_obj.name == "retryLevel")
        {
            Time.timeScale = 1;
            // Marking the level failed before showing the popup stops GameTimerHandler's countdown
            // and its time-up handling.
            GameTimerHandler.myScript.Is_LevelFail = true;
            _obj.transform.parent.gameObject.SetActive(false);
            PlayArea.mYScript.LevelFailPopUp();
        }

        if (_obj.name == "Home_btn")
        {
            _obj.transform.parent.gameObject.SetActive(false);
            PlayArea.mYScript.HomePage();
        }

        if (_obj.name == "Moregames_btn")
        {
            PlayArea.mYScript.MoreGamesShow();
        }

        if (_obj.name == "cameraBtn")
        {
            CamScriptObj.BtnClick();
        }
        // Freezes play with timeScale 0 and enlarges the minimap to 300. It takes RefMiniMap1's
        // culling mask, triples the arrow and detaches the camera so it stays put in the world.
        if (_obj.name == "miniMap_btn")
        {
            Time.timeScale = 0;
            LegendMapObj.SetActive(true);
            MinmapCam.GetComponent<Camera>().orthographicSize = 300f;
            MinmapCam.transform.GetChild(0).GetComponent<Camera>().orthographicSize = 300f;
            MinmapCam.GetComponent<Camera>().cullingMask = RefMiniMap1.GetComponent<Camera>().cullingMask;
            DinoArrow.transform.localScale = Vector3.one * 3;
            MinmapCam.GetComponent<Camera>().transform.parent = null;
            MinmapCam.GetComponent<Camera>().transform.localEulerAngles = new Vector3(90, 0, 0);
        }

        if (_obj.name == "legendMap_btn")
        {
            print("drag " + Input.mousePosition);
            // Static flag that stays true until StopDrag clears it.
            dragBegin = true;
        }
    }


    public void StopDrag()
    {
        dragBegin = false;
    }

}
