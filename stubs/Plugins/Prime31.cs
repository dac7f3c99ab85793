// Stand-in for the Prime31 Google billing plug-in (not the maker's code). No store is reached:
// every purchase is refused as unpaid, unless a test's own call sets the next answer. It
// reports no prices.
using System;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;

		internal static void Succeeded(GooglePurchase p) { purchaseSucceededEvent?.Invoke(p); }
		internal static void Failed(string error, int response) { purchaseFailedEvent?.Invoke(error, response); }
	}

	public static class GoogleIAB
	{
		static bool payNext;

		/// <summary>For tests only: the next purchase is answered as paid.</summary>
		public static void AnswerNextPurchasePaid() { payNext = true; }

		public static void purchaseProduct(string sku)
		{
			bool paid = payNext;
			payNext = false;
			if (paid)
				GoogleIABManager.Succeeded(new GooglePurchase { productId = sku });
			else
				GoogleIABManager.Failed("Purchase refused: unpaid (" + sku + ")", 1);
		}
	}
}
