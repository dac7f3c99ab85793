/*
 * Runs the level countdown and decides once whether the level ends in completion, time-up or
 * failure. Each frame the timer drops by deltaTime while play is on and the level is neither done
 * nor failed. On completion or timeout a PlayArea popup is shown, and the level score is added to
 * the total where the code does so. Is_Temp1 makes that happen only once. The remaining time is
 * drawn as mm : ss, in red for the last five seconds. watchVideoContinue adds a minute and clears
 * the flags so counting resumes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTimerHandler : MonoBehaviour
{
    public static GameTimerHandler myScript;

    /// <summary>
    /// Seconds left. Task scripts and arcade mode overwrite it at start.
    /// </summary>
    [SerializeField]
    public float mf_LevelCompleteTimer = 180;

    float waitTimer;

    [SerializeField]
    Color BaseColor;
    [SerializeField]
    Color AlertColor;

    float _fColorChnageTime = 1f;

    float _fColorChnageTimeCu = 1f;

    bool isColorChange;

    int colorVal;

    int min;
    int sec;

    public GameObject Obj;

    public GameObject Dinos;

    /// <summary>
    /// Once true, it stops the countdown and keeps Update from handling the end again.
    /// </summary>
    public bool Is_LevelFail;

    /// <summary>
    /// One-shot guard: the end-of-level popup and score add happen on one frame only.
    /// </summary>
    public bool Is_Temp1;

    /// <summary>
    /// Set when the city targets are all met, which freezes the countdown.
    /// </summary>
    bool tempLevelComplete;

    public float gameMode;

    void Awake()
    {
        myScript = this;
    }

    void Start()
    {
        // min and sec are still 0 here, so the display reads 00 : 00 until the first Update.
        TimerTxt.text = min.ToString("00") + " : " + sec.ToString("00");
        gameMode = PlayerPrefs.GetInt(MyGameprefs.GameMode);
    }

    /// <summary>
    /// Hides the fail popup's parent and grants 60 more seconds. For example, a timer at 0 goes to
    /// 60. Clearing both flags lets Update count down and detect the end again.
    /// </summary>
    public void watchVideoContinue()
    {
        Debug.Log("---- give full health");
        PlayArea.mYScript.PopUpLevelFail.transform.parent.gameObject.SetActive(false);
        mf_LevelCompleteTimer += 60;
        Is_LevelFail = false;
        Is_Temp1 = false;
    }

    void Update(){
        // A frame can take the value slightly below zero. The display and the end check both treat
        // that as time up.
        if (mf_LevelCompleteTimer > 0 && PlayArea.mYScript.Is_GameStarted && !tempLevelComplete  && !Is_LevelFail) {
            mf_LevelCompleteTimer -= Time.deltaTime;
		}

		if (PlayArea.mYScript.Is_GameStarted) {
            if (DinoCollider.Is_LeveComplete || mf_LevelCompleteTimer <= 0) {

                if (!Is_LevelFail) {
                    // If completion and timeout land on the same frame, completion is handled
                    // because it is checked first.
                    if (DinoCollider.Is_LeveComplete && !Is_Temp1) {
                        Debug.Log("check complete...  " + DinoCollider.Is_LeveComplete + " ::: " + mf_LevelCompleteTimer + " :: " + Is_Temp1);
                        Obj.GetComponent<PlayArea>().LevelCompleteIn();
                        PlayerPrefs.SetInt(MyGameprefs.TotalScore, PlayerPrefs.GetInt(MyGameprefs.LevelScore) + PlayerPrefs.GetInt(MyGameprefs.TotalScore));
                        Is_Temp1 = true;
                    } else if (!DinoCollider.Is_LeveComplete && !Is_Temp1) {
                        // In arcade mode running out of time is the normal end: the level score
                        // still goes into the total and the time-up popup shows.
                        if (PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1) {
                            PlayerPrefs.SetInt(MyGameprefs.TotalScore, PlayerPrefs.GetInt(MyGameprefs.LevelScore) + PlayerPrefs.GetInt(MyGameprefs.TotalScore));
                            print("failA");
                            Obj.GetComponent<PlayArea>().TimesUpIn();
                            Is_LevelFail = true;
                            Is_Temp1 = true;
                        } else {
                            print("fail");
                            PlayArea.FailMsg = "Time Up!";
                            Obj.GetComponent<PlayArea>().LevelFailIn();
                            Is_LevelFail = true;
                            Is_Temp1 = true;
                        }
                    }
                }
            }
            else if (Application.loadedLevelName == MenuScript.MainGameScene && CityTaskScript.myScript.TargetCountDone == CityTaskScript.myScript.TargetCount && !Is_LevelFail && gameMode != 1)
            {
                // Meeting every city target stops the countdown, even before DinoCollider reports
                // completion.
                tempLevelComplete = true;
                if (DinoCollider.Is_LeveComplete && !Is_Temp1)
                {
                    Obj.GetComponent<PlayArea>().LevelCompleteIn();

                    PlayerPrefs.SetInt(MyGameprefs.TotalScore, PlayerPrefs.GetInt(MyGameprefs.LevelScore) + PlayerPrefs.GetInt(MyGameprefs.TotalScore));
                    Is_Temp1 = true;
                }
            }
        }

        // Rounding up means 59.2 seconds shows as 01 : 00. Any value in (-1, 0] rounds to 0 and
        // shows 00 : 00.
        min = Mathf.CeilToInt(mf_LevelCompleteTimer) / 60;
        sec = Mathf.CeilToInt(mf_LevelCompleteTimer) % 60;

        // Red only when no whole minute remains and sec is 5 or less, using a rich-text color tag.
        if (min <= 0 && sec <= 5) {
            TimerTxt.text = "<color=#FF0000FF>" + min.ToString("00") + " : " + sec.ToString("00") + "</color>";
        } else
            TimerTxt.text = min.ToString("00") + " : " + sec.ToString("00");

    }

    public Text TimerTxt;

}
