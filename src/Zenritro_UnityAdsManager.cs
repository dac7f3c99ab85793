/*
 * Wraps Unity Ads through static members. Awake stores the component in mee, and
 * ShowUnityRewardedAd refuses to run without it. loadUnityads initializes the SDK with UnityAdsID,
 * which must be assigned first, and only on supported platforms. ShowUnityRewardedAd shows a
 * placement and records in a shared flag whether it pays a reward. The result callback reports to
 * GameConfigs2018.mee.onVideoRewarded and logs an impression for each outcome.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Zenritro_UnityAdsManager : MonoBehaviour
{


    public static Zenritro_UnityAdsManager mee;


    public static string UnityAdsID = string.Empty;


    void Awake()
    {
        mee = this;
    }
    public static void loadUnityads()
    {
        if (Advertisement.isSupported)
        { // If the platform is a supported platform,  then initilize (or else crashes).
            Advertisement.Initialize(UnityAdsID, false);
        }
    }

    /// <summary>
    /// Set on each show and cleared when a finished ad pays out, so only one ad at a time should be
    /// pending.
    /// </summary>
    static bool isUnityrewardednow = false;

    static void HandleShowResultOfUnityAd(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("UnityAd successfully shown.");

                // A finished non-reward placement calls onVideoRewarded not at all, whereas
                // Skipped and Failed call it with false for any placement.
                if (isUnityrewardednow)
                {
                    isUnityrewardednow = false;
                    GameConfigs2018.mee.onVideoRewarded(true);
                }


                Zenritro_FbManager.LogImpressions("UR", GameConfigs2018.currentPageType +"", "finished_ur");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                GameConfigs2018.mee.onVideoRewarded(false);
                Zenritro_FbManager.LogImpressions("UR", GameConfigs2018.currentPageType + "", "skipped_ur");

                break;
            case ShowResult.Failed:
                GameConfigs2018.mee.onVideoRewarded(false);
                Debug.LogError("The ad failed to be shown.");
                Zenritro_FbManager.LogImpressions("UR", GameConfigs2018.currentPageType + "", "failed_ur");
                break;
        }
    }


    /// <summary>
    /// Returns true only when the ad was actually shown. Only "rewardedVideo" marks a reward, and
    /// only "video" is blocked by the no-ads flag.
    /// </summary>
    public static bool ShowUnityRewardedAd(string locationkey = "rewardedVideo")
    {
        if (mee == null)
        {
            Zenritro_Utils2018.jarToast("Unity Ads Not implemented..!");
            return false;
        }
        if (locationkey == "rewardedVideo")
        {
            isUnityrewardednow = true;
        }
        else
        {
            isUnityrewardednow = false;
        }
       
        if (locationkey == "video")
        {
            if(PlayerPrefs.GetString(GameConfigs2018.NoAdsDone) == "true" )
            {
                Debug.Log("U video = Noads=" + PlayerPrefs.GetString(GameConfigs2018.NoAdsDone));
                return false;
            }
        }
        if (Advertisement.IsReady(locationkey))
        {

            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResultOfUnityAd;

            Advertisement.Show(locationkey, options);

            // Records the show time for non-rewarded placements only; both rewarded placement
            // names are excluded.
            if (locationkey != "rewarded" && locationkey != "rewardedVideo")
            {
                GameConfigs2018.adshowenAt = Time.time;
            }
            return true;
        }
        else
        {
            return false;
        }
    }
}
