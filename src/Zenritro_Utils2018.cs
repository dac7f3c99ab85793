/*
 * Collects static helpers that call into Android Java code through AndroidJavaClass. jarToast
 * shows a message through a static Java method, limited to testers when fortester is set. Other
 * helpers send the task to the background, finish the activity, check whether a package is
 * installed, show a promo code, or make a JNI call from a separate thread. Several methods have
 * empty bodies.
 */
using UnityEngine;
using System;
using System.Threading;

using System.Net.Sockets;

using Prime31;

using UnityEngine.UI;

public class Zenritro_Utils2018 : MonoBehaviour
{
    public static string gameName = "Game 2018";
    public static string promoCode1 = "happy_2";
    public static string promoCode2 = "levels_4";
    public static string promoCode3 = "bribevia393_3";
 

    void Start()
    {
    }
    
    public static string[] localNotifList;



    /// <summary>
    /// Every message is logged. With fortester set, the Java message appears only when
    /// GameConfigs2018.isTester is true.
    /// </summary>
    public static void jarToast(string message,bool fortester=false,bool noEditorAlert = false)
    {
        
        if (!fortester)
        {
            jarclass("showUnityMsg", message);

        }
        else
        {
            if (GameConfigs2018.isTester)
            {
                jarclass("showUnityMsg", message);

            }


        }
        Debug.Log("jartoast=" + message);



    }
      

/// <summary>
/// Calls the named static Java method with the message as its single argument.
/// </summary>
public static void jarclass(string method,string message)
    {
        AndroidJavaClass cls = new AndroidJavaClass("com.example.passmsg.MainActivity");
        cls.CallStatic(method, new object[] { message });
        Debug.Log("JarClass Method=" + method + " LogMsg=" + message);
    }

 
    static void createLocalNotif(string message, string title, long timeInMSecs)
    {
        
    }
    public static void StartLocalNotifications()
    {
        string up;

       
    }


    public string LocalIPAddress()
    {

        
		string localIP = string.Empty;
        return localIP;
    }


    public static void ShowEditorAlert(string msg)
    {
       
    }

    /// <summary>
    /// Passes the message plus a fixed second argument to the Java method; the log line always
    /// shows promoCode1, whatever the message is.
    /// </summary>
    public static void usePromoCode(string message) {
        Debug.Log("-->> promo is=" + promoCode1);
        AndroidJavaClass cls = new AndroidJavaClass("com.example.passmsg.MainActivity");
        cls.CallStatic("showPromoCode", new object[] { message, "xyzzyx" });
    }

    /// <summary>
    /// IsBackground = false makes it a foreground thread, which keeps the process alive until
    /// ListenThread returns.
    /// </summary>
    public static void StartBelowWithTread()
    {
        Thread thread = new Thread(ListenThread);
        thread.IsBackground = false;
        thread.Start();
    }
    /// <summary>
    /// JNI calls from a non-main thread need the thread attached first and detached before it ends.
    /// It creates a Java string and logs that string's hashCode.
    /// </summary>
    public static void ListenThread()
    {
        
        AndroidJNI.AttachCurrentThread(); 
        AndroidJavaObject javaUri = new AndroidJavaObject("java.lang.String", new object[] { "some_string" });
        int hash = javaUri.Call<int>("hashCode");
        Debug.Log(hash);
        AndroidJNI.DetachCurrentThread();
    }

    public static void showPopupNotificationAt(string description)
    {
       
    }



	/// <summary>
	/// moveTaskToBack(true) sends the app to the background without finishing it.
	/// </summary>
	public static void ApplicationSendBack() {
		using (AndroidJavaClass myjavaObj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			AndroidJavaObject currentActivity = myjavaObj.GetStatic<AndroidJavaObject> ("currentActivity");
			currentActivity.Call<bool> ("moveTaskToBack",new object[]{true});
		}
	}

	/// <summary>
	/// finish ends the current Android activity.
	/// </summary>
	public static void ApplicationQuit() {
		using (AndroidJavaClass myjavaObj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			AndroidJavaObject currentActivity = myjavaObj.GetStatic<AndroidJavaObject> ("currentActivity");
			currentActivity.Call ("finish");
		}
	}
    /// <summary>
    /// Only the exact string "true" counts as installed; any other reply, including null, gives
    /// false.
    /// </summary>
    public static bool isGameInstalled(string gamePackageID) {
        string val = new AndroidJavaClass("com.example.passmsg.MainActivity").CallStatic<string>("isInstalled", new object[] { gamePackageID });
        if (val == "true")
            return true;

        return false;
    }
}
