using UnityEngine;

/// <summary>
/// AdMob side of the ads; only the page that wants an automatic interstitial is kept.
/// </summary>
public class Zenritro_AdmobManager : MonoBehaviour
{
	public static AdsPageType needAutoInterstitial;
}
