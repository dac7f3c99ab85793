/*
 * Shows the help panel in place of the mission panel the first time level 1 starts in this app
 * session. A static flag remembers it was shown. Any mouse press clears _helpIsDisplayed.
 */
using UnityEngine;

public class HelpPopUp : MonoBehaviour
{
    private static bool _popUpshown;

    public static bool _helpIsDisplayed;

    private float prevTimeScale;

    public GameObject MyHelpUi;
    public GameObject MissionUi;

    void OnEnable()
    {

    }

    void Start()
    {
        // Reads CityTaskScript.myScript, which must be set. _popUpshown is static, so a later
        // level-1 start in the same session skips the help.
        if (_popUpshown || CityTaskScript.myScript.CurrentLevel != 1)
        {
            _helpIsDisplayed = false;
            this.prevTimeScale = Time.timeScale;
        }
        else
        {
            _popUpshown = true;
            _helpIsDisplayed = true;
            this.MissionUi.SetActive(false);
            this.MyHelpUi.SetActive(true);
        }
    }

    void Update()
    {
        // The first press anywhere clears the flag. The panels themselves are not toggled here.
        if (Input.GetMouseButtonDown(0))
        {
            _helpIsDisplayed = false;
        }
    }
    void After()
    {

        _helpIsDisplayed = false;
    }
}
