/*
 * Plays the menu scene through Host.Click and the page scripts, checking pages, prefs and statics
 * after each step. Host.Click waits 0.8 seconds after every click to get past the button debounce,
 * and one test shows that a faster click is ignored. Page history lives in
 * MenuScript.lastPage_opened: moving forward pushes the page being left and Back_btn pops one, so
 * the asserts on its contents follow each move.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests
{
	static MenuScript Menu_ { get { return MenuScript.myScript; } }

	[Fact]
	public void M1_FirstStartSeedsPrefsAndOpensTheMenu()
	{
		Fresh();
		// A small graphics memory during the first load picks quality level 0; it is raised again
		// before the asserts so the next load picks level 1.
		SystemInfo.graphicsMemorySize = 200;
		Application.LoadLevel("Menu");
		UnityHost.Seconds(1f);
		// After one second the shutter is partly filled, and by 1.5 seconds it is fully open.
		float midway = MenuScript.myScript.Shuuter.fillAmount;
		UnityHost.Seconds(0.5f);
		SystemInfo.graphicsMemorySize = 1024;
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.InRange(midway, 0.01f, 0.99f);
		Assert.Equal(0f, Menu_.Shuuter.fillAmount);
		// GetInt with -1 as the default tells a stored 0 from a missing key; a first start stores
		// mode 0, theme 1, coins 0 and 1 for each unlock counter.
		Assert.Equal(new[] { 0, 1, 0, 1, 1, 1 }, new[] { MyGameprefs.GameMode, MyGameprefs.GameTheme, MyGameprefs.Coinns, MyGameprefs.UnLckdLevels, MyGameprefs.UnLckLevels1, MyGameprefs.UnLckLevels2 }.Select(k => PlayerPrefs.GetInt(k, -1)));
		Assert.All(Enumerable.Range(0, 10), i => Assert.Equal("false", PlayerPrefs.GetString("dino" + i)));
		Assert.Equal(1, LevelSelectionPage.CurrentLevel);
		Assert.True(Menu_.Menu_Ui.activeSelf);

		// Reloading with ComingForLevels set opens the dino page directly, records the main page
		// as history, clears the flag and sets the current level to the unlocked count, here 4.
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 4);
		MenuScript.ComingForLevels = true;
		Application.LoadLevel("Menu");
		UnityHost.Seconds(1.5f);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal(4, LevelSelectionPage.CurrentLevel);
		Assert.False(MenuScript.ComingForLevels);
		Assert.False(Menu_.Menu_Ui.activeSelf);
		Assert.True(Menu_.Upgrade_Ui.activeSelf);
		Assert.Equal(new[] { Menu_.Menu_Ui }, Menu_.lastPage_opened);
	}

	[Fact]
	public void M2_NavigationShowsThePagePushingAndPoppingOneEach()
	{
		Menu();
		Click("ls_selection");
		Assert.True(Menu_.Upgrade_Ui.activeSelf);
		Assert.False(Menu_.Menu_Ui.activeSelf || Menu_.LevelSelection_Ui.activeSelf);
		// The free first dino is bought with DinoBuy before DinoPlay opens the level page.
		Click("DinoBuy");
		Click("DinoPlay");
		Assert.True(Menu_.LevelSelection_Ui.activeSelf);
		Assert.Equal(new[] { Menu_.Menu_Ui, Menu_.Upgrade_Ui }, Menu_.lastPage_opened);
		Click("Store_btn");
		Assert.True(Menu_.Store_Ui.activeSelf);
		// The store adds a third history entry; each Back_btn pops one and shows the page below it
		// again.
		Assert.Equal(3, Menu_.lastPage_opened.Count);
		Click("Back_btn");
		Assert.True(Menu_.LevelSelection_Ui.activeSelf);
		Click("Back_btn");
		Assert.True(Menu_.Upgrade_Ui.activeSelf);
		Assert.False(Menu_.LevelSelection_Ui.activeSelf);

		// The store button inside the no-cash popup hides both the popup and the dino page; two
		// Backs then lead to the dino page and then to the main page, leaving history empty.
		Menu_.Nocash_Ui.SetActive(true);
		Menu_.BUttonClick(Menu_.Nocash_Ui.transform.Find("Store_btn").gameObject);
		UnityHost.Seconds(0.8f);
		Assert.True(Menu_.Store_Ui.activeSelf);
		Assert.False(Menu_.Nocash_Ui.activeSelf || Menu_.Upgrade_Ui.activeSelf);
		Click("Back_btn");
		Assert.True(Menu_.Upgrade_Ui.activeSelf);
		Click("Back_btn");
		Assert.True(Menu_.Menu_Ui.activeSelf);
		Assert.Empty(Menu_.lastPage_opened);

		Click("set_btn");
		Assert.True(Menu_.Settings_Ui.activeSelf);
		Click("Back_btn");
		Assert.True(Menu_.Menu_Ui.activeSelf);
		// CloseNoCash hides the popup and changes no page.
		Menu_.Nocash_Ui.SetActive(true);
		Click("CloseNoCash");
		Assert.False(Menu_.Nocash_Ui.activeSelf);
	}

	[Fact]
	public void ASecondClickWithinTheDebounceIsIgnored()
	{
		Menu();
		Click("MenuPlay");
		// DinoPlay clicked 0.6 seconds after DinoBuy falls inside the debounce and is ignored; a
		// frame plus 0.2 seconds later, past 0.8 seconds, the same click works.
		Menu_.BUttonClick(Build.Find("DinoBuy"));
		UnityHost.Seconds(0.6f);
		Menu_.BUttonClick(Build.Find("DinoPlay"));
		UnityHost.Frame();
		Assert.False(Menu_.LevelSelection_Ui.activeSelf);
		UnityHost.Seconds(0.2f);
		Menu_.BUttonClick(Build.Find("DinoPlay"));
		Assert.True(Menu_.LevelSelection_Ui.activeSelf);
	}

	[Fact]
	public void M3_DinoPageBrowsesBuysAndSelects()
	{
		Menu();
		// 2500 coins buy the Raptor at 2000, leaving 500, which every coinns label then shows.
		PlayerPrefs.SetInt(MyGameprefs.Coinns, 2500);
		Click("MenuPlay");
		UpgardePage page = UpgardePage.mee;
		Assert.False(page.ClickButtons[0].interactable);
		Click("NextDino");
		Assert.Equal("Raptor", Text("DinoName"));
		Assert.Equal("2000", Text("DinoPrice"));
		Assert.True(Menu_.Dinosaurs[1].activeSelf);
		Assert.False(Menu_.Dinosaurs[0].activeSelf);
		Click("DinoBuy");
		Assert.Equal("true", PlayerPrefs.GetString("dino1"));
		Assert.Equal(500, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.All(Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.name == "coinns"), g => Assert.Equal("500", g.GetComponent<Text>().text));
		Assert.True(Build.Find("DinoPlay").activeSelf);
		// Eight steps from index 1 reach the last dino, where the next button turns off; one step
		// back turns it on again, and buying dino8 runs the unlockalldinos purchase, which is
		// refused and leaves the coins at 500.
		for (int i = 0; i < 8; i++)
			page.NextDino();
		Assert.Equal("Rex King", Text("DinoName"));
		Assert.False(page.ClickButtons[1].interactable);
		page.PrevDino();
		Assert.True(page.ClickButtons[1].interactable);
		Click("DinoBuy");
		Assert.Equal("false", PlayerPrefs.GetString("dino8"));
		Assert.Equal(500, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.Contains(AndroidJavaObject.Calls, c => c.Contains("Purchase failed") && c.Contains("unlockalldinos"));
		// Seven steps back from index 8 reach the Raptor at index 1, which DinoPlay stores as the
		// selected dino.
		for (int i = 0; i < 7; i++)
			page.PrevDino();
		Click("DinoPlay");
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameprefs.SelectedDino));
	}

	[Fact]
	public void M3_DinoPageOffersUnlocksEveryThirdVisitAndAtThreeLevels()
	{
		Menu();
		GameObject dinoPage = Menu_.Upgrade_Ui;
		// Each activation of the page counts a visit, and only the third shows the unlock offer.
		for (int visit = 1; visit <= 3; visit++)
		{
			dinoPage.SetActive(true);
			Assert.Equal(visit == 3, UpgardePage.mee.UnlockPop_obj.activeSelf);
			dinoPage.SetActive(false);
		}
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 3);
		// Calls made before this point are skipped, so only the purchase started by this
		// activation with three levels unlocked is matched.
		int before = AndroidJavaObject.Calls.Count;
		dinoPage.SetActive(true);
		Assert.Contains(AndroidJavaObject.Calls.Skip(before), c => c.Contains("Purchase failed") && c.Contains("unlockalldinos"));
	}

	[Fact]
	public void M4_LevelPageBrowsesLevelsAndHidesLockedMissions()
	{
		Menu();
		PlayerPrefs.SetInt(MyGameprefs.Coinns, 40);
		LevelPage();
		LevelSelectionPage page = LevelSelectionPage.mee;
		Assert.Equal("Mission 1", Text("MissionNum"));
		Assert.Equal("40", Text("coinns"));
		// Level 1 shows two mission rows and its LevelPlay is usable; level 2 is still locked, so
		// every row is hidden and ClickButtons[3] turns off.
		Assert.Equal(new[] { true, true, false, false }, page.Missions_level.Select(t => t.transform.parent.gameObject.activeSelf));
		Assert.Equal("Reward : <color=#FF0000FF>300</color> coins", Menu_.Levelreward_txt.text);
		Assert.False(page.ClickButtons[0].interactable);
		Assert.True(page.ClickButtons[3].interactable);
		Click("NextLevel");
		Assert.Equal("Mission 2", Text("MissionNum"));
		Assert.All(page.Missions_level, t => Assert.False(t.transform.parent.gameObject.activeSelf));
		Assert.True(page.ClickButtons[2].gameObject.activeSelf);
		Assert.False(page.ClickButtons[3].interactable);
		// Rewards go up by 300 a level: 300 at Mission 1, 2100 at 7 and 4500 at 15, the last
		// level, where NextLevel turns off.
		for (int i = 0; i < 13; i++)
			page.NextLevel();
		Assert.Equal("Mission 15", Text("MissionNum"));
		Assert.False(page.ClickButtons[1].interactable);
		Assert.Equal("Reward : <color=#FF0000FF>4500</color> coins", Menu_.Levelreward_txt.text);
		Click("prevLevel");
		Assert.Equal("Mission 14", Text("MissionNum"));
	}

	[Fact]
	public void M4_LevelPageOffersUnlocksEveryFifthVisitAndAtFourLevels()
	{
		Menu();
		GameObject levelPage = Menu_.LevelSelection_Ui;
		// The unlock offer shows on every fifth visit; Closepop between visits hides it, so the
		// fifth check sees a new showing.
		for (int visit = 1; visit <= 5; visit++)
		{
			levelPage.SetActive(true);
			Assert.Equal(visit == 5, levelPage.GetComponent<LevelSelectionPage>().UnlockPop_obj.activeSelf);
			levelPage.GetComponent<LevelSelectionPage>().Closepop();
			levelPage.SetActive(false);
		}
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 4);
		int before = AndroidJavaObject.Calls.Count;
		levelPage.SetActive(true);
		Assert.Contains(AndroidJavaObject.Calls.Skip(before), c => c.Contains("Purchase failed") && c.Contains("unlockalllevels"));
	}

	[Fact]
	public void M5_LevelPlayStoresTheLevelAndLoadsTheGameThroughLoading()
	{
		Menu();
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 7);
		LevelPage();
		// Six NextLevel clicks move from Mission 1 to Mission 7.
		for (int i = 1; i < 7; i++)
			Click("NextLevel");
		// LevelPlay stores the level, loads its three tasks with an empty fourth slot and clears
		// history; the next frame loads Loading, which then loads SambaGamePlay.
		Menu_.BUttonClick(Build.Find("LevelPlay"));
		Assert.Equal(7, PlayerPrefs.GetInt(MyGameprefs.Current1Level));
		Assert.Equal(new[] { "Statue", "Soldiers", "Tanks", "" }, MenuScript.TaskTextt);
		Assert.Equal(3, MenuScript.TotalTasksInlevels);
		Assert.Equal("Level Reward <color=#FF0000FF> 2100</color> coins", Menu_.Levelreward_txt.text);
		Assert.Empty(Menu_.lastPage_opened);
		UnityHost.Frame();
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("SambaGamePlay", Loading_RS.levelName);
		UnityHost.Frames(2);
		Assert.Equal("SambaGamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPlayClampsTheLevelToTheUnlockedCount()
	{
		Menu();
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 3);
		LevelPage();
		// Four clicks aim at Mission 5, but only 3 levels are unlocked, so LevelPlay stores 3 and
		// level 3's tasks.
		for (int i = 1; i < 5; i++)
			Click("NextLevel");
		Menu_.BUttonClick(Build.Find("LevelPlay"));
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameprefs.Current1Level));
		Assert.Equal(new[] { "Soldiers", "Tanks", "", "" }, MenuScript.TaskTextt);
	}

	[Fact]
	public void M6_SoundStartsOnAndItsButtonToggles()
	{
		Menu();
		// Sound_RS.Sound is static and Fresh sets it true, so turning it off survives a menu
		// reload, and so does the listener volume of 0.
		Sound_RS sound = Object.FindObjectOfType<Sound_RS>();
		Assert.Equal("Sound on", sound.mytxt.text);
		Assert.Equal(1f, AudioListener.volume);
		sound.BtnClick();
		Assert.Equal("Sound off", sound.mytxt.text);
		Assert.Equal(0f, AudioListener.volume);
		Application.LoadLevel("Menu");
		UnityHost.Frames(2);
		sound = Object.FindObjectOfType<Sound_RS>();
		Assert.Equal("Sound off", sound.mytxt.text);
		Assert.Equal(0f, AudioListener.volume);
		sound.BtnClick();
		Assert.Equal("Sound on", sound.mytxt.text);
		Assert.Equal(1f, AudioListener.volume);
	}
}
