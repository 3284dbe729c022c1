// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager): no store is reached
// and nothing is paid, so every purchase answers with purchaseFailedEvent. Only a test's own call
// may set answerPaid, to have purchases answer with purchaseSucceededEvent.
using System;
using System.Collections.Generic;

#pragma warning disable 67 // events that this stand-in never raises

public class GooglePurchase {
	public string productId;
	public override string ToString() { return "<GooglePurchase> productId: " + productId; }
}

public class GoogleSkuInfo {
	public string productId;
}

public class GoogleIABManager {
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void answer(string sku, bool paid) {
		if (paid) {
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = sku });
		} else if (purchaseFailedEvent != null) {
			purchaseFailedEvent("unpaid: " + sku);
		}
	}
}

public class GoogleIAB {
	public static bool answerPaid;

	public static void init(string publicKey) { Console.WriteLine("[billing] connected"); }

	public static void purchaseProduct(string sku) {
		Console.WriteLine("[billing] purchase " + sku + (answerPaid ? " paid" : " not paid"));
		GoogleIABManager.answer(sku, answerPaid);
	}
}
