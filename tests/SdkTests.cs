/*
 * Checks the Facebook example menus, the Answers logger and the Android helpers against recorded
 * calls instead of live SDKs. Each menu is added to a new GameObject and drawn by frames, with
 * GUILayout.Click and Type working its controls. The Java side is read back from
 * AndroidJavaObject.Calls and CallArguments.
 */
using System.Linq;
using System.Threading;
using Facebook.Unity;
using Facebook.Unity.Example;
using Fabric.Answers.Internal;
using UnityEngine;
using Xunit;

public class SdkTests
{
	static T Menu<T>() where T : MenuBase
	{
		// Fresh runs before each menu is made, so the FB.Calls asserts see only that menu's calls.
		Host.Fresh();
		T menu = new GameObject("FBMenu").AddComponent<T>();
		UnityHost.Frame();
		return menu;
	}

	[Fact]
	public void S1_FacebookMenusCallFbAndHandleTheResult()
	{
		AccessTokenMenu token = Menu<AccessTokenMenu>();
		GUILayout.Click("Refresh Access Token");
		UnityHost.Frame();
		Assert.Equal(new[] { "RefreshCurrentAccessToken" }, FB.Calls);
		Assert.Contains("not signed in", token.LastResponse);

		// With IsMobile false the deferred-link button is not drawn; it appears one frame after
		// IsMobile is set, and IsMobile is set back to false so later menus draw the desktop form.
		Constants.IsMobile = false;
		AppLinks links = Menu<AppLinks>();
		Assert.DoesNotContain("Fetch Deferred App Link", GUILayout.Drawn);
		GUILayout.Click("Get App Link");
		UnityHost.Frame();
		Assert.Equal(new[] { "GetAppLink" }, FB.Calls);
		Assert.IsAssignableFrom<IAppLinkResult>(links.LastResult);
		Constants.IsMobile = true;
		UnityHost.Frame();
		GUILayout.Click("Fetch Deferred App Link");
		UnityHost.Frame();
		Constants.IsMobile = false;
		Assert.Equal("FetchDeferredAppLinkData", FB.Calls.Last());

		Pay pay = Menu<Pay>();
		GUILayout.Type("gems");
		GUILayout.Click("Call Pay");
		UnityHost.Frame();
		Assert.Equal(new[] { "Pay gems purchaseitem x1" }, FB.Calls);
		Assert.Contains("Error Response", pay.LastResponse);
	}

	[Fact]
	public void S2_AnswersLogCallsTheNamedMethodWithTheEventsJavaObject()
	{
		Host.Fresh();
		AnswersSharedInstanceJavaObject answers = new AnswersSharedInstanceJavaObject();
		AnswersEventInstanceJavaObject levelEnd = new AnswersEventInstanceJavaObject { javaObject = new AndroidJavaObject("LevelEndEvent") };
		answers.Log("logLevelEnd", levelEnd);
		// Index 1 is the getInstance call that Log makes, and Log's last call passes the event's
		// Java object as its first argument.
		Assert.Equal("com.crashlytics.android.answers.Answers.getInstance()", AndroidJavaObject.Calls[1]);
		Assert.StartsWith("com.crashlytics.android.answers.Answers.getInstance.logLevelEnd(", AndroidJavaObject.Calls.Last());
		Assert.Same(levelEnd.javaObject, AndroidJavaObject.CallArguments.Last()[0]);
	}

	[Fact]
	public void S3_AndroidHelpersCallTheJavaSideAsWritten()
	{
		Host.Fresh();
		const string activity = "com.example.passmsg.MainActivity";
		Zenritro_Utils2018.jarToast("hello");
		// A tester-only toast is dropped unless isTester is set, and isTester is put back to false
		// right after.
		Zenritro_Utils2018.jarToast("testers only", true);
		Assert.DoesNotContain(AndroidJavaObject.Calls, c => c.Contains("testers only"));
		GameConfigs2018.isTester = true;
		Zenritro_Utils2018.jarToast("testers only", true);
		GameConfigs2018.isTester = false;
		Assert.Contains(activity + ".showUnityMsg(testers only)", AndroidJavaObject.Calls);
		Assert.Contains(activity + ".showUnityMsg(hello)", AndroidJavaObject.Calls);

		Zenritro_Utils2018.usePromoCode("CODE1");
		Assert.Equal(activity + ".showPromoCode(CODE1, xyzzyx)", AndroidJavaObject.Calls.Last());
		Zenritro_Utils2018.ApplicationQuit();
		Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.finish()", AndroidJavaObject.Calls.Last());
		Zenritro_Utils2018.ApplicationSendBack();
		Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.moveTaskToBack(True)", AndroidJavaObject.Calls.Last());
		Assert.False(Zenritro_Utils2018.isGameInstalled("com.other.game"));
		Assert.Equal(activity + ".isInstalled(com.other.game)", AndroidJavaObject.Calls.Last());

		// StartBelowWithTread works on another thread, so the test waits up to five seconds for
		// the detach call and then expects these three calls, in order, after the attach.
		Zenritro_Utils2018.StartBelowWithTread();
		SpinWait.SpinUntil(() => AndroidJavaObject.Calls.Contains("AndroidJNI.DetachCurrentThread()"), 5000);
		int attach = AndroidJavaObject.Calls.IndexOf("AndroidJNI.AttachCurrentThread()");
		Assert.Equal(new[] { "java.lang.String.new(some_string)", "java.lang.String.hashCode()", "AndroidJNI.DetachCurrentThread()" }, AndroidJavaObject.Calls.Skip(attach + 1).Take(3));

		// The rewarded ad called with no placement returns false and shows a not-implemented
		// message.
		Assert.False(Zenritro_UnityAdsManager.ShowUnityRewardedAd());
		Assert.Equal(activity + ".showUnityMsg(Unity Ads Not implemented..!)", AndroidJavaObject.Calls.Last());
	}
}
