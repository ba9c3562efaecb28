// Stand-in for the Prime31 Google Play billing plug-in. No store is reached, so every purchase answers
// unpaid. GoogleIABManager.purchaseSucceeded is the store's answer to a paid purchase: only tests call it.
using System;
using UnityEngine;

public static class GoogleIAB
{
	public static void init(string publicKey) => Debug.Log("Billing: no store here, every purchase answers unpaid");
	public static void purchaseProduct(string sku) => Debug.Log("Billing: " + sku + " was not paid");
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static void purchaseSucceeded(GooglePurchase purchase) => purchaseSucceededEvent?.Invoke(purchase);
}

public class GooglePurchase
{
	public string productId;
}
