/*
 * Plays a staggered entrance animation when the level-complete panel is enabled, then works out
 * the level reward, adds it to the coin total saved in PlayerPrefs and shows the figures. The
 * reward is CurrentLevel times 300 plus half of DinoCollider.DamageScore, and DamageScore is
 * cleared afterwards. The static mee points at the most recently enabled instance. ButtonClicks
 * picks a scene change by the clicked object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelcompletepage : MonoBehaviour {

	public GameObject[] movefrom_obj;
	public GameObject[] fromLeft_obj;
	public GameObject[] scalefrom_obj;
	public GameObject[] fromRight_obj;
	public GameObject[] fromDown_obj;
    public Text CoinsTxt,LevelScore;
    public static Levelcompletepage mee;
    /// <summary>
    /// Offset for the move tweens; the right-hand group uses 1000 instead.
    /// </summary>
    float val = 500f;

    private void OnEnable()
    {
        print("__OnEnable");
        mee = this;
        // Delay advances 0.1 per slot, null slots included, and the scale group carries on from
        // it: three move objects get 0.1, 0.2 and 0.3, so scaling starts at 0.4.
        float delay = 0.1f;
        GameObject obj;
        for (int k = 0; k < movefrom_obj.Length; k++)
        {
            obj = movefrom_obj[k];           
            if (obj != null)
            {
                // MoveFrom places the object 500 above its resting spot and animates it back over
                // 0.5 s.
                iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + val, "time", 0.5f, "delay", delay));
            }                      
           
            delay += 0.1f;
        }
        for (int j = 0; j < scalefrom_obj.Length; j++)
		{
			obj = scalefrom_obj[j];
			iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time",0.5f, "delay", delay));
           
			delay += 0.1f;
		}
        // The left group restarts at 0.8 s whatever the earlier groups added.
        delay = 0.8f;
        for (int i = 0; i < fromLeft_obj.Length; i++)
		{
			obj = fromLeft_obj[i];
			if (obj != null)
			{
				iTween.MoveFrom(obj, iTween.Hash("x",obj.transform.position.x - val, "time",0.5f, "delay", delay));
			}
			delay += 0.1f;
		}
        
        delay = 1f;
        for (int i = 0; i < fromDown_obj.Length; i++)
        {
            obj = fromDown_obj[i];
            if (obj != null)
            {
                iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y - val, "time", 0.5f, "delay", delay));
            }
            delay += 0.1f;
        }

        // Down and right groups both start at 1 s, but right steps by 0.2 s.
        delay = 1f;
        for (int k = 0; k < fromRight_obj.Length; k++)
        {
            obj = fromRight_obj[k];
            if (obj != null)
            {
                iTween.MoveFrom(obj, iTween.Hash("x", obj.transform.position.x + 1000f, "time", 0.5f, "delay", delay));
            }
            delay += 0.2f;
        }


        DinoCollider.Is_LeveComplete = false;
        CheckCompleteStart();
    }

    int TotalEarned;

    void CheckCompleteStart()
    {
        int CurrentCoins = PlayerPrefs.GetInt(MyGameprefs.Coinns);
        int LevelCoins = CityTaskScript.myScript.CurrentLevel * 300;
        int bonusCoins = Mathf.RoundToInt(DinoCollider.DamageScore* 0.5f);
        // Level 4 with DamageScore 130 gives 1200 + 65 = 1265.
        TotalEarned = LevelCoins + bonusCoins;
        LevelScore.text = ""+LevelCoins;
        RewardCoins.text = ""+TotalEarned;
        Coinsearned.text = ""+bonusCoins;
        CurrentCoins += TotalEarned;
        // Saved before DamageScore is cleared, so the bonus counts once.
        PlayerPrefs.SetInt(MyGameprefs.Coinns, CurrentCoins);
        DinoCollider.DamageScore = 0;//avoid for next level
		CoinsTxt.text = "" + PlayerPrefs.GetInt(MyGameprefs.Coinns);

        // Submits the whole coin total, not this level's reward.
        Zenritro_GPGManager.submitScoreToLeaderBoard(CurrentCoins);

        if (CityTaskScript.myScript.CurrentLevel <= 2)//wave 1
        {            
        }
        else if (CityTaskScript.myScript.CurrentLevel % 2 == 0)//wave 2
        {
           
        }
        // Only the level part is passed on; the damage bonus is left out.
        GameConfigs2018.rewardForThisLevel = LevelCoins;
        GameConfigs2018.mee.showPreLCScoreDouble();
    }

    /// <summary>
    /// Rereads the saved total for display and submission after the total has changed.
    /// </summary>
    public void updateRewardTxt()
    {
        CoinsTxt.text = "" + PlayerPrefs.GetInt(MyGameprefs.Coinns);
        Zenritro_GPGManager.submitScoreToLeaderBoard(PlayerPrefs.GetInt(MyGameprefs.Coinns));
    }

    public Text RewardCoins, Coinsearned;

    #region buttonclicks
    public void ButtonClicks(GameObject _obj)
	{
		Debug.Log(_obj.name);

		// Matching is on the exact GameObject name.
		if(_obj.name == "Nextlevel")
		{
            
            // From level 15 on, the current scene is reloaded instead of the Loading scene.
            if(CityTaskScript.myScript.CurrentLevel >=15)
            {
                MenuScript.ComingForLevels = true;//top priority
                PlayArea.mYScript.Sound_Button.Play();
                Loading_RS.levelName = "Menu";
                Application.LoadLevel(Application.loadedLevel);
            }
            else
            {
                PlayArea.mYScript.Sound_Button.Play();
                MenuScript.ComingForLevels = true;  //top priority
                Loading_RS.levelName = "Menu";
                Application.LoadLevel("Loading");
            }
		}

		if(_obj.name == "charaselect")
		{			
            MenuScript.ComingForLevels = true;  //top priority
            Loading_RS.levelName = "Menu";
            Application.LoadLevel("Loading");        
            
        }
	}


    #endregion



    // Update is called once per frame
    void Update () {
		
	}
}
