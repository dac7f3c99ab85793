/*
 * Sets the goals for one forest level. Start reads the stored level number and fills in how many
 * of each animal or tree must be taken, the total target and the time limit. The limit is written
 * straight into GameTimerHandler's countdown, so that handler's Awake must already have run. Awake
 * publishes the instance through a static field so other scripts can read the counts.
 */
using UnityEngine;

public class ForestTaskScript : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is only valid once this object has woken. A second instance would
    /// replace the first.
    /// </summary>
    public static ForestTaskScript myScript;

    public int CurrentLevel;

    public int Count_Stag = 0;
    public int Count_Zebra = 0;
    public int Count_Tree = 0;
    public int Count_Sheep = 0;
    public int Count_Prasaaurolophs = 0;

    public int Count_Ankylosaurus = 0;
    public int Count_Stegosaurus = 0;
    public int Count_Apatosaurus = 0;
    public int Count_Bear = 0;
    public int Count_Cow = 0;

    /// <summary>
    /// Level length in seconds; it is also copied into the shared countdown.
    /// </summary>
    public int LevelTime;

    /// <summary>
    /// Sum of the per-kind counts for the level. For example, level 4 gives 5 stag + 2 zebra + 2
    /// tree + 2 sheep = 11.
    /// </summary>
    public int TargetCount = 0;
    /// <summary>
    /// Progress toward TargetCount. Nothing in this class writes it; it starts at 0.
    /// </summary>
    public int TargetCountDone = 0;

    void Awake()
    {
        myScript = this;
    }

    // Use this for initialization
    void Start()
    {
        // The forest level the menu stored; its targets and time are set at once.
        CurrentLevel = PlayerPrefs.GetInt(MyGameprefs.Current2Level);
        AssignTask();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Picks one fixed preset by level number. Any value outside 1 to 10, including the 0 that
    /// PlayerPrefs.GetInt returns when nothing is stored, leaves every count and TargetCount at 0
    /// and leaves the timer as it was.
    /// </summary>
    private void AssignTask()
    {
        print("This is Assign Task");

        if (CurrentLevel == 1)
        {
            LevelTime = 100;
            // Needs GameTimerHandler.myScript to be set already, or this throws.
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Stag = 3;
            TargetCount = 3;

        }
        else if (CurrentLevel == 2)
        {
            LevelTime = 200;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Stag = 3;
            Count_Zebra = 3;

            TargetCount = 6;


        }
        else if (CurrentLevel == 3)
        {
            LevelTime = 240;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Stag = 5;
            Count_Zebra = 2;
            Count_Tree = 2;
            TargetCount = 9;


        }
        else if (CurrentLevel == 4)
        {
            LevelTime = 240;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
            Count_Stag = 5;
            Count_Zebra = 2;
            Count_Tree = 2;
            Count_Sheep = 2;
            TargetCount = 11;

        }
        else if (CurrentLevel == 5)
        {
            LevelTime = 300;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            // Level 5 is the fullest animal set: 5 + 2 + 2 + 2 + 3 = 14, matching TargetCount.
            Count_Stag = 5;
            Count_Zebra = 2;
            Count_Tree = 2;
            Count_Sheep = 2;
            Count_Prasaaurolophs = 3;
            TargetCount = 14;
            print("This is 5th Mission");
        }
        else if (CurrentLevel == 6)
        {
            // Levels 6 to 10 switch from the animal counts to the dinosaur ones. The animal counts
            // stay at 0.
            LevelTime = 180;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Ankylosaurus = 5;
            TargetCount = 5;

        }
        else if (CurrentLevel == 7)
        {
            LevelTime = 180;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Ankylosaurus = 5;
            Count_Stegosaurus = 5;
            TargetCount = 10;


        }
        else if (CurrentLevel == 8)
        {
            LevelTime = 180;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Ankylosaurus = 5;
            Count_Stegosaurus = 5;
            Count_Apatosaurus = 2;
            TargetCount = 12;


        }
        else if (CurrentLevel == 9)
        {
            LevelTime = 240;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Ankylosaurus = 5;
            Count_Stegosaurus = 5;
            Count_Apatosaurus = 2;
            Count_Bear = 2;
            TargetCount = 14;

        }
        else if (CurrentLevel == 10)
        {
            LevelTime = 300;
            GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

            Count_Ankylosaurus = 5;
            Count_Stegosaurus = 5;
            Count_Apatosaurus = 2;
            // Level 10 uses cows instead of the bears from level 9: 5 + 5 + 2 + 5 = 17.
            Count_Cow = 5;
            TargetCount = 17;


        }


    }
}
