// Stand-in for the Android in-app billing plug-in (IABAndroid, IABAndroidManager): no store is
// reached, so every purchase is answered unpaid with purchaseFailedEvent.
using System;
using UnityEngine;

public static class IABAndroid
{
	public static void startCheckBillingAvailableRequest () { Engine.Print("billing: availability check"); }

	public static void purchaseProduct (string productId)
	{
		Engine.Print("billing: " + productId + " unpaid");
		IABAndroidManager.RaisePurchaseFailed(productId);
	}
}

public static class IABAndroidManager
{
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string, string> purchaseSignatureVerifiedEvent;
	public static event Action<string> purchaseSucceededEvent, purchaseCancelledEvent, purchaseRefundedEvent, purchaseFailedEvent;
	public static event Action transactionsRestoredEvent;
	public static event Action<string> transactionRestoreFailedEvent;

	internal static void RaisePurchaseFailed (string productId) { if (purchaseFailedEvent != null) purchaseFailedEvent(productId); }

	// For tests only: stands for a purchase the store settled.
	public static void RaisePurchaseSucceeded (string productId) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(productId); }
}
