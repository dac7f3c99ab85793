/*
 * Sends one app event named ad_impression. Its parameters hold the network, page and result
 * strings passed to LogImpressions.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Facebook app events for ad impressions.
/// </summary>
public class Zenritro_FbManager : MonoBehaviour
{
	public static void LogImpressions(string network, string page, string result)
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		parameters["network"] = network;
		parameters["page"] = page;
		parameters["result"] = result;
		FB.LogAppEvent("ad_impression", null, parameters);
	}
}
