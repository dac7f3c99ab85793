/*
 * Grants rewards after a rewarded video and applies the effects of a completed in-app purchase,
 * keeping the results in PlayerPrefs. Video rewards are chosen by the shared static
 * GameConfigs2018.currentRewardDetrails, so that value must be set before the video plays.
 * Purchases are matched by productId against slots of GameConfigs2018.mee.inappIds_All or against
 * GameConfigs2018.discountID. Coin grants go through AddCoinsCallBack, and health restores go
 * through FullHealthTimeResume. Bundle purchases also turn on the no-ads flag unless
 * GameConfigs2018.fromPromo is set, and that flag is cleared after each purchase callback.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class CallBAcksVideoInapps : MonoBehaviour
{
    /// <summary>
    /// Returns at once when the video was not watched to the end, so a partial view grants nothing.
    /// Otherwise the reward type picks the branch; with videoRewardCoinsToAdd = 50, the single
    /// reward adds 50 coins and the doubled reward adds 100.
    /// </summary>
    public void VideoWatchedCallBacks(bool watchedFully = true)
    {
        
        if (!watchedFully)
            return;

        if (GameConfigs2018.currentRewardDetrails == GTARewardType.videoRewardCoins)
        {
            AddCoinsCallBack(GameConfigs2018.mee.videoRewardCoinsToAdd);


            // The single-coin reward re-activates the watch-video popup, while the doubled reward
            // below closes it.
            if (WatchVideoPop.Instance)
            {
                Debug.Log("---- watch video enable");
                WatchVideoPop.Instance.gameObject.SetActive(true);
            }
        }
        else if (GameConfigs2018.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble)
        {
            AddCoinsCallBack(GameConfigs2018.mee.videoRewardCoinsToAdd*2);

            if (WatchVideoPop.Instance)
            {
                WatchVideoPop.Instance.CloseMe();
            }
        }
        else if (GameConfigs2018.currentRewardDetrails == GTARewardType.unlockWeapon)
        {
            
        }
        else if (GameConfigs2018.currentRewardDetrails == GTARewardType.unlockmissions)
        {
            
        }

        else if (GameConfigs2018.currentRewardDetrails == GTARewardType.fullhealthresume)
        {
            FullHealthTimeResume();
        }
    }
    /// <summary>
    /// Index into inappIds_All of a second product id that grants the same dino unlock as slot 1.
    /// </summary>
    public static int UpgradeInapp_backInapp_Index = 6;
    public static int UpgradeInapp_Original_Index = 1;
    /// <summary>
    /// Slots are checked in order and the first match wins. When the id is neither slot 0 nor slot
    /// 1, index 6 is read, so inappIds_All must then hold at least seven ids. Slot 0 only removes
    /// ads; slots 1, 2, 3 and the discount id mark needUnlock; slot 4 restores health without
    /// touching ads.
    /// </summary>
    public void InappSuccessCallBacks(GooglePurchase purchase)
    {
        bool needUnlock = false;
        if (purchase.productId == GameConfigs2018.mee.inappIds_All[0])
        {
            Debug.Log("Removed Ads.done.");
            PlayerPrefs.SetString(GameConfigs2018.NoAdsDone, "true");
           
        }

        else if (purchase.productId == GameConfigs2018.mee.inappIds_All[1]|| purchase.productId == GameConfigs2018.mee.inappIds_All[UpgradeInapp_backInapp_Index])
        {
            

            // Writes all ten dino unlock keys as the string "true".
            PlayerPrefs.SetString(MyGameprefs.UnLckDino1, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino2, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino3, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino4, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino5, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino6, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino7, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino8, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino9, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino10, "true");


            // Refreshes the upgrade page only if it is currently loaded; otherwise the new keys
            // are read whenever that page next checks them.
            if (UpgardePage.mee)
            {
                UpgardePage.mee.CheckDinoStart();
            }

            needUnlock = true;
        }

        else if (purchase.productId == GameConfigs2018.mee.inappIds_All[2])
        {



            // The level-unlock key gets the number 15 instead of a "true" string.
            PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 15);


            needUnlock = true;

            if (LevelSelectionPage.mee)
            {
                LevelSelectionPage.mee.CheckLevelStart();
            }
        }

        else if (purchase.productId == GameConfigs2018.mee.inappIds_All[3])
        {

            // The combined bundle grants both the dino and the level unlocks and refreshes
            // whichever of the two pages is loaded.
            PlayerPrefs.SetString(MyGameprefs.UnLckDino1, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino2, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino3, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino4, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino5, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino6, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino7, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino8, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino9, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino10, "true");

            PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 15);


            if (LevelSelectionPage.mee)
            {
                LevelSelectionPage.mee.CheckLevelStart();
            }
            if (UpgardePage.mee)
            {
                UpgardePage.mee.CheckDinoStart();
            }

            needUnlock = true;
        }

        else if (purchase.productId == GameConfigs2018.mee.inappIds_All[4]) //fullhealthresume
        {
            // Stores the FreeResume flag and resumes play with full health right away, so a
            // gameplay scene must be running.
            PlayerPrefs.SetString("FreeResume", "true");
            FullHealthTimeResume();
        }
		else if (purchase.productId == GameConfigs2018.discountID)
		{
			
			
			// The discount product grants the same unlocks as the combined bundle but refreshes no
			// page.
			PlayerPrefs.SetString(MyGameprefs.UnLckDino1, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino2, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino3, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino4, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino5, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino6, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino7, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino8, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino9, "true");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino10, "true");

			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 15);
			
            needUnlock = true;
		}
        // Any unlocking purchase also removes ads, unless the purchase came through a promo.
        if (needUnlock)
        {
            if (!GameConfigs2018.fromPromo)
                PlayerPrefs.SetString(GameConfigs2018.NoAdsDone, "true");
        }

        // Cleared even when no product id matched, so a promo flag affects only one purchase
        // callback.
        GameConfigs2018.fromPromo = false;
    }
    public void showRotationAds_Start()
    {
        Debug.Log("showRotationAds_Start=" + GameConfigs2018.currentPageType);

    }

    public void showRotationAds_End()
    {
        Debug.Log("showRotationAds_End = " + GameConfigs2018.currentPageType);
    }



    /// <summary>
    /// Ignores zero or negative amounts. Otherwise it adds to the stored total and writes it back;
    /// for example, 120 stored plus 50 gives 170. It then sets that number on the Text of every
    /// active GameObject named "coinns", so each object with that name must carry a Text component.
    /// </summary>
    public void AddCoinsCallBack(int addedcoins)
    {
        if (addedcoins > 0)
        {
            int totalCoinns = PlayerPrefs.GetInt(MyGameprefs.Coinns);
            totalCoinns += addedcoins;
            PlayerPrefs.SetInt(MyGameprefs.Coinns, totalCoinns);
            Zenritro_Utils2018.jarToast(addedcoins + " coins Added");
            var gObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
            foreach (GameObject go in gObjects)
            {
                if (go.name == "coinns")
                {
                    go.GetComponent<Text>().text = "" + totalCoinns;
                }
            }
        }

    }
    public void onPlayfabLoggedIn(string playFabID)
    {
        Debug.Log("playfabID=" + playFabID);
    }

    /// <summary>
    /// Sets the player's health to its maximum, fills the health bar, and resumes the game timer.
    /// DinoController.myScript and GameTimerHandler.myScript must both exist.
    /// </summary>
    public void FullHealthTimeResume()
    {
        Debug.Log("give full health");
        DinoController.myScript.MainDino_player.DinoHealth = DinoController.myScript.MainDino_player.DinoMainHealth;
        DinoController.myScript.HealthObj_ui.fillAmount = 1f;
        GameTimerHandler.myScript.watchVideoContinue();

    }

    /// <summary>
    /// Adds the given amount as it is, with no multiplication here, and then refreshes the
    /// level-complete page, which must be loaded.
    /// </summary>
    public static void afterDoubledMyCoins(int coinsDoubled)
    {
        Debug.Log("Coins Doubled..!" + coinsDoubled);
        int mycoins = PlayerPrefs.GetInt(MyGameprefs.Coinns);
        mycoins += coinsDoubled;
        PlayerPrefs.SetInt(MyGameprefs.Coinns, mycoins);
        Levelcompletepage.mee.updateRewardTxt();
    }
}
