using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Ads and in-app settings on the kept manager object. The in-app ids are, in order: remove ads,
/// all dinos, all levels, everything, full-health resume, coins, the second dino offer and,
/// last, the discount pack.
/// </summary>
public class GameConfigs2018 : MonoBehaviour
{
	public static GameConfigs2018 mee;

	public string[] inappIds_All = { "removeads", "unlockalldinos", "unlockalllevels", "unlockeverything", "fullhealthresume", "coinspack", "unlockalldinos2", "unlockeverything.discount" };
	public int videoRewardCoinsToAdd = 100;

	public static string NoAdsDone = "NoAdsDone";
	public static string discountID = "unlockeverything.discount";
	public static bool fromPromo = false;
	public static GTARewardType currentRewardDetrails;
	public static AdsPageType currentPageType;
	public static bool isLandScapeGame = true;
	public static bool isTester = false;
	public static Dictionary<string, string> finalDataDictionary = new Dictionary<string, string> { { "exitimages", "false" } };
	public static string[] SetsSeps = { "$$" };
	public static string[] Seps = { "##" };
	public static int rewardForThisLevel;
	public static float adshowenAt;

	void Awake()
	{
		mee = this;
	}

	void Start()
	{
		Zenritro_UnityAdsManager.loadUnityads();
	}

	public static void openURL(string url)
	{
		Application.OpenURL(url);
	}

	// Set while the rewarded video last asked for is the level-complete double offer.
	bool levelCoinsDouble;

	public void showAnyRewardedVideo(GTARewardType rewardType)
	{
		levelCoinsDouble = false;
		currentRewardDetrails = rewardType;
		Zenritro_UnityAdsManager.ShowUnityRewardedAd();
	}

	public void onVideoRewarded(bool watched)
	{
		if (!levelCoinsDouble)
			GetComponent<CallBAcksVideoInapps>().VideoWatchedCallBacks(watched);
		else if (watched)
			CallBAcksVideoInapps.afterDoubledMyCoins(rewardForThisLevel);
	}

	/// <summary>
	/// Shows an interstitial for the page; ShowUnityRewardedAd skips it after remove-ads.
	/// </summary>
	public void showRotationAds(int level, AdsPageType pageType, bool isRewarded, bool isRotation)
	{
		currentPageType = pageType;
		CallBAcksVideoInapps callBacks = GetComponent<CallBAcksVideoInapps>();
		callBacks.showRotationAds_Start();
		Zenritro_UnityAdsManager.ShowUnityRewardedAd("video");
		callBacks.showRotationAds_End();
	}

	/// <summary>
	/// The level-complete offer: a watched video pays the level's coins (rewardForThisLevel) again.
	/// </summary>
	public void showPreLCScoreDouble()
	{
		currentRewardDetrails = GTARewardType.videoRewardCoinsDouble;
		levelCoinsDouble = true;
		Zenritro_UnityAdsManager.ShowUnityRewardedAd();
	}

	public void resumeGamePlay()
	{
		showAnyRewardedVideo(GTARewardType.fullhealthresume);
	}
}
