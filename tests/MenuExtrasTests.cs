/*
 * Drives the menu scene's extra panels and services and checks what they leave behind: the exit
 * panel, exit images loaded from config, the discount popup, drag-scrolled strips, GUI fitting on
 * a larger screen, rewarded videos, interstitials and in-app purchases. Each test starts from
 * Host.Menu or Host.Fresh, which reset the prefs and the game's statics, because all tests share
 * those statics and the assembly turns off parallel runs. Results are read from recorders such as
 * Application.OpenedUrls, Debug.Lines, AndroidJavaObject.Calls and Advertisement.Shown, usually
 * from their last entry, so the call under test must be the latest one made.
 */
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuExtrasTests
{
	/// <summary>
	/// Only fields declared on the object's own runtime type are found; with a wrong name GetField
	/// returns null and the call throws.
	/// </summary>
	static T Get<T>(object target, string field) { return (T)target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target); }

	[Fact]
	public void M7_ExitPanelTogglesWithImagesLinksAndButtons()
	{
		Menu();
		ExitNewUI exit = Object.FindObjectOfType<ExitNewUI>();
		Sprite a = Build.Blank(), b = Build.Blank();
		// Two entries are added by hand so the panel has images to show; after ONorOff the first
		// appears as img3 and the second as img4.
		exit.allExitImagesAndlinks.Add(new exitImageDetails(a, "http://a.example"));
		exit.allExitImagesAndlinks.Add(new exitImageDetails(b, "http://b.example"));
		exit.ONorOff();
		Assert.True(exit.landscape.gameObject.activeSelf);
		Assert.Same(a, exit.img3.sprite);
		Assert.Same(b, exit.img4.sprite);
		Assert.Equal("Do you want to Quit?", Get<Text>(exit, "headLineL").text);
		// OnClickImg2 opens the link of the second entry, so that link is the last URL opened.
		exit.OnClickImg2();
		Assert.Equal("http://b.example", Application.OpenedUrls.Last());
		// A second ONorOff with no argument hides the panel; passing true reopens it in its
		// more-games form, with the yes button hidden, a close button shown and a different
		// headline.
		exit.ONorOff();
		Assert.False(exit.landscape.gameObject.activeSelf);
		exit.ONorOff(true);
		Assert.False(Get<Button>(exit, "btnYL").gameObject.activeSelf);
		Assert.True(Get<Button>(exit, "mgCloseL").gameObject.activeSelf);
		Assert.Equal("More games", Get<Text>(exit, "headLineL").text);
		exit.OnNoClick();
		Assert.False(exit.landscape.gameObject.activeSelf);
		exit.OnYesClick();
		Assert.True(Application.isQuitting);

		// With needExitWebView off, a single frame that sees Escape held opens the panel; the key
		// is released right after so it can't reach later frames.
		exit.needExitWebView = false;
		Input.SetKey(KeyCode.Escape, true);
		UnityHost.Frame();
		Input.SetKey(KeyCode.Escape, false);
		Assert.True(exit.landscape.gameObject.activeSelf);
	}

	[Fact]
	public void M7_ExitImagesLoadFromTheConfigAndAMissingOneIsReported()
	{
		Menu();
		// The file goes to the temp folder so the config entry can reach it through a file URL.
		string png = Path.Combine(Path.GetTempPath(), "exit-image-test.png");
		byte[] header = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 120, 0, 0, 0, 90 };
		File.WriteAllBytes(png, header);
		ExitNewUI exit = Object.FindObjectOfType<ExitNewUI>();
		// Entries are split by $$ and each has three fields split by ##, the second an image URL
		// and the third a link; the second entry names a file that does not exist.
		GameConfigs2018.finalDataDictionary["exitimages"] = "one##file://" + png + "##http://one.example$$two##file:///no/such/image.png##http://two.example";
		try
		{
			exit.loadAllExitImages();
			// Two frames give both loads time to finish before the list is read.
			UnityHost.Frames(2);
		}
		finally
		{
			// The key is put back in finally because Fresh doesn't restore finalDataDictionary, so
			// later tests would otherwise load these entries.
			GameConfigs2018.finalDataDictionary["exitimages"] = "false";
		}
		// Only the entry whose file loads is kept; the failed one is logged as a line starting
		// with Not Loaded.. and its URL.
		exitImageDetails loaded = Assert.Single(exit.allExitImagesAndlinks);
		Assert.Equal("http://one.example", loaded.myLink);
		Assert.Equal(120, loaded.myImg.texture.width);
		Assert.Equal(90, loaded.myImg.texture.height);
		Assert.Contains(Debug.Lines, l => l.StartsWith("Not Loaded..file:///no/such/image.png"));
	}

	[Fact]
	public void M8_DiscountPopupShowsPricesAndBuysTheLastProduct()
	{
		Menu();
		// With only the full price stored, the popup shows that price as doublePrice and its buy
		// button reads BUY.
		PlayerPrefs.SetString("unlockeverything", "$9.99");
		DiscountPopup popup = DiscountPopup.Instance;
		popup.Open("Everything, half price");
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal("Everything, half price", popup.Description.text);
		Assert.Equal("BUY", popup.priceText.text);
		Assert.Equal("$9.99", popup.doublePrice.text);
		// Buy uses product index 7; with no paid answer queued the purchase is refused and nothing
		// is unlocked, so dino0 stays false.
		Assert.Equal(7, popup.discountButton.zeroBasedIndex);
		popup.Buy();
		Assert.Contains("Purchase failed: Purchase refused: unpaid (unlockeverything.discount)", AndroidJavaObject.Calls.Last());
		Assert.Equal("false", PlayerPrefs.GetString("dino0"));
		// Once a discount price and the discountgiven flag are stored, reopening shows the
		// discount price and marks the item bought, so Buy only shows a message.
		PlayerPrefs.SetString("unlockeverything.discount", "$4.99");
		PlayerPrefs.SetString("unlockeverything.discountgiven", "true");
		popup.Open("again");
		Assert.Equal("$4.99", popup.priceText.text);
		Assert.True(popup.purchasedAlready.gameObject.activeSelf);
		popup.Buy();
		Assert.EndsWith("showUnityMsg(Already purchased...!)", AndroidJavaObject.Calls.Last());
		// The rewarded video pays 100 coins onto the balance of 0 that Fresh leaves.
		popup.WatchEarnCoins();
		Assert.Equal(100, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		PlayerPrefs.SetString(NewUI.subscribed, "true");
		PlayerPrefs.SetString(NewUI.followed, "true");
		// refreshButtons disables each button whose pref is set: SubScribe for subscribed and
		// Follow for followed, while FBLike stays usable.
		popup.refreshButtons();
		Assert.Equal(new[] { false, true, false }, new[] { "SubScribe", "FBLike", "Follow" }.Select(n => popup.Buttonsparent.Find(n).GetComponent<Button>().interactable));
	}

	[Fact]
	public void M9_ScrollStripsMoveOnlyForDragsStartedOnTheirTexture()
	{
		Menu();
		Transform strip = LevelScroll.myScript.DragableObj.transform;
		// Five steps of -100 move the finger 500 pixels left from (900, 200), which drags both
		// level strips past x = -20; two seconds later the strip has settled at about -20.
		Drag(new Vector3(900, 200, 0), new Vector3(-100, 0, 0));
		Assert.True(strip.position.x < -20f);
		Assert.True(LevelScroll2.myScript.DragableObj.transform.position.x < -20f);
		UnityHost.Seconds(2f);
		Assert.InRange(strip.position.x, -20.5f, -19.5f);
		// A drag that starts at (300, 600) is not on the strip's texture, so the strip stays where
		// it settled.
		Drag(new Vector3(300, 600, 0), new Vector3(200, 0, 0));
		Assert.InRange(strip.position.x, -20.5f, -19.5f);

		Transform upStrip = Upgrade_Scroll.myScript.DragableObj.transform;
		// The upgrade strip scrolls up and down: 500 pixels up takes it above y = 20 and it
		// settles near 20, and a drag from (1000, 700) starts off its texture and moves nothing.
		Drag(new Vector3(300, 300, 0), new Vector3(0, 100, 0));
		Assert.True(upStrip.position.y > 20f);
		UnityHost.Seconds(2f);
		Assert.InRange(upStrip.position.y, 19.5f, 20.5f);
		Drag(new Vector3(1000, 700, 0), new Vector3(0, -200, 0));
		Assert.InRange(upStrip.position.y, 19.5f, 20.5f);
	}

	/// <summary>A finger presses at start, moves by step for five frames and lifts.</summary>
	static void Drag(Vector3 start, Vector3 step)
	{
		// The press frame before the loop lets the scripts record where the drag began; each step
		// is then one frame, so the drag covers five times step.
		Input.mousePosition = start;
		Input.SetMouseButton(0, true);
		UnityHost.Frame();
		for (int i = 0; i < 5; i++)
		{
			Input.mousePosition += step;
			UnityHost.Frame();
		}
		Input.SetMouseButton(0, false);
		UnityHost.Frame();
	}

	[Fact]
	public void M10_GuiFittersScaleFromTheDesignScreen()
	{
		Fresh();
		// The larger screen is set only while the scene loads and its first frames run, when the
		// fitters size themselves; finally puts back 1280 by 800 even if loading throws, so later
		// tests see that size.
		Screen.width = 1920;
		Screen.height = 1200;
		try
		{
			Application.LoadLevel("Menu");
			UnityHost.Frames(3);
		}
		finally
		{
			Screen.width = 1280;
			Screen.height = 800;
		}
		Assert.Equal(new Rect(0, 0, 960, 300), Build.Find("Logo").GetComponent<GUITexture>().pixelInset);
		Assert.Equal(new Rect(0, 0, 1920, 1200), Build.Find("Background").GetComponent<GUITexture>().pixelInset);
		Assert.Equal(new Rect(0, 0, 480, 240), Build.Find("GroupIcon").GetComponent<GUITexture>().pixelInset);
		Assert.Equal(54, Build.Find("Title").GetComponent<GUIText>().fontSize);
		Assert.Equal(54, Build.Find("Subtitle").GetComponent<GUIText>().fontSize);
	}

	[Fact]
	public void A1_RewardedVideosPayCoinsOnlyWhenWatched()
	{
		Menu();
		Click("MenuPlay");
		// The first reward pays 100, updates the coin label and shows the watch-video popup; the
		// double reward then adds 200 more, 300 in all, and closes that popup.
		GameConfigs2018.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoins);
		Assert.Equal(100, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.Equal("100", Text("coinns"));
		Assert.Contains("com.example.passmsg.MainActivity.showUnityMsg(100 coins Added)", AndroidJavaObject.Calls);
		Assert.True(WatchVideoPop.Instance.gameObject.activeSelf);
		GameConfigs2018.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoinsDouble);
		Assert.Equal(300, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.False(WatchVideoPop.Instance.gameObject.activeSelf);
		// Shown holds the menu's opening video and then one rewarded video for each reward played.
		Assert.Equal(new[] { "video", "rewardedVideo", "rewardedVideo" }, Advertisement.Shown);
		// Skipped and Failed results go through the same call but pay nothing, so the balance
		// stays 300.
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
		{
			Advertisement.ViewerResult = result;
			GameConfigs2018.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoins);
		}
		Assert.Equal(300, PlayerPrefs.GetInt(MyGameprefs.Coinns));
	}

	[Fact]
	public void A2_InterstitialsShowPerPageUntilAdsAreRemoved()
	{
		Menu();
		// Opening the menu shows one video and logs both the rotation-ads start and an ad
		// impression.
		Assert.Equal(new[] { "video" }, Advertisement.Shown);
		Assert.Contains("showRotationAds_Start=menu", Debug.Lines);
		Assert.Contains("LogAppEvent ad_impression", Facebook.Unity.FB.Calls);
		LevelPage();
		Assert.Equal(AdsPageType.upgradeOrLevelSelection, GameConfigs2018.currentPageType);
		Assert.Equal(AdsPageType.upgradeOrLevelSelection, Zenritro_AdmobManager.needAutoInterstitial);
		// Entering the level page shows a second video.
		Assert.Equal(2, Advertisement.Shown.Count);
		// A paid product 0 removes ads, so returning to the level page adds no video and a
		// rewarded ad reports false.
		GoogleIAB.AnswerNextPurchasePaid();
		Zenritro_IABManager.mee.BUY(0);
		Click("Back_btn");
		Click("DinoPlay");
		Assert.Equal(2, Advertisement.Shown.Count);
		Assert.False(Zenritro_UnityAdsManager.ShowUnityRewardedAd("video"));
	}

	[Fact]
	public void A3_PurchasesGrantOnlyWhenPaid()
	{
		Menu();
		// Without AnswerNextPurchasePaid every product is refused, so none of the eight grants
		// anything.
		for (int i = 0; i < 8; i++)
			Zenritro_IABManager.mee.BUY(i);
		Assert.Equal("false", PlayerPrefs.GetString("dino3"));
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		Assert.False(PlayerPrefs.HasKey(GameConfigs2018.NoAdsDone));
		Assert.False(PlayerPrefs.HasKey("unlockalldinosgiven"));

		// Product 1 reads fromPromo and clears it; it unlocks all ten dinos and sets both
		// unlock-all flags, but leaves ads on.
		GameConfigs2018.fromPromo = true;
		Buy(1);
		Assert.All(Enumerable.Range(0, 10), i => Assert.Equal("true", PlayerPrefs.GetString("dino" + i)));
		Assert.False(PlayerPrefs.HasKey(GameConfigs2018.NoAdsDone));
		Assert.False(GameConfigs2018.fromPromo);
		Assert.Equal("true", PlayerPrefs.GetString("unlockalldinosgiven"));
		Assert.Equal("true", PlayerPrefs.GetString("unlockalldinosonetime"));
		// Product 2 unlocks all 15 levels and removes ads.
		Buy(2);
		Assert.Equal(15, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		Assert.Equal("true", PlayerPrefs.GetString(GameConfigs2018.NoAdsDone));

		// Each product starts from a fresh menu: all four remove ads, only 0 leaves dino9 locked,
		// and only 3 and 7 also unlock the 15 levels.
		foreach (int product in new[] { 0, 3, 6, 7 })
		{
			Fresh();
			Application.LoadLevel("Menu");
			UnityHost.Frames(2);
			Buy(product);
			Assert.Equal("true", PlayerPrefs.GetString(GameConfigs2018.NoAdsDone));
			Assert.Equal(product == 0 ? "false" : "true", PlayerPrefs.GetString("dino9"));
			Assert.Equal(product == 3 || product == 7 ? 15 : 1, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		}
	}

	static void Buy(int product)
	{
		// The paid answer is queued just before each purchase, so each Buy is answered as paid.
		GoogleIAB.AnswerNextPurchasePaid();
		Zenritro_IABManager.mee.BUY(product);
	}
}
