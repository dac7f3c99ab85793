/*
 * Buys a product chosen by its index in GameConfigs2018.mee.inappIds_All and listens for billing
 * results while enabled. A paid purchase writes "given" and "onetime" flags for its product id
 * before CallBAcksVideoInapps on this object acts on it. A failure only shows a toast.
 */
using UnityEngine;
using Prime31;

/// <summary>
/// Buys in-app products through the Google billing plug-in and hands a paid purchase on.
/// </summary>
public class Zenritro_IABManager : MonoBehaviour
{
	public static Zenritro_IABManager mee;

	void Awake()
	{
		mee = this;
	}

	void OnEnable()
	{
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	}

	void OnDisable()
	{
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}

	public void BUY(int index)
	{
		// GameConfigs2018.mee must already be set, and an index outside the array throws.
		GoogleIAB.purchaseProduct(GameConfigs2018.mee.inappIds_All[index]);
	}

	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		PlayerPrefs.SetString(purchase.productId + "given", "true");
		PlayerPrefs.SetString(purchase.productId + "onetime", "true");
		GetComponent<CallBAcksVideoInapps>().InappSuccessCallBacks(purchase);
	}

	void purchaseFailedEvent(string error, int response)
	{
		Zenritro_Utils2018.jarToast("Purchase failed: " + error);
	}
}
