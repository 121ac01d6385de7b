// Stand-in for the Google Play in-app billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo). No store answers here and nothing is paid: the inventory holds no purchase,
// every purchase fails and every consume fails.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
    public enum GooglePurchaseState { Purchased }

    public string packageName;
    public string productId;
    public string originalJson;
    public string signature;
    public GooglePurchaseState purchaseState;
}

public class GoogleSkuInfo { }

public static class GoogleIABManager
{
    public static event Action billingSupportedEvent;
    public static event Action<string> billingNotSupportedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<string> queryInventoryFailedEvent;
    public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
    public static event Action<GooglePurchase> purchaseSucceededEvent;
    public static event Action<string> purchaseFailedEvent;
    public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
    public static event Action<string> consumePurchaseFailedEvent;

    internal static void Supported() { billingSupportedEvent?.Invoke(); }
    internal static void Inventory() { queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), new List<GoogleSkuInfo>()); }
    internal static void PurchaseFailed(string error) { purchaseFailedEvent?.Invoke(error); }
    internal static void ConsumeFailed(string error) { consumePurchaseFailedEvent?.Invoke(error); }
}

public static class GoogleIAB
{
    /// <summary>
    /// The supported event fires inside init, before it returns, so only handlers added before init
    /// hear it; the real plugin raises it later, once the store connection is set up.
    /// </summary>
    public static void init(string publicKey) { GoogleIABManager.Supported(); }
    public static void enableLogging(bool shouldEnable) { }
    public static void setAutoVerifySignatures(bool shouldVerify) { }
    public static void queryInventory(string[] skus) { GoogleIABManager.Inventory(); }

    public static void purchaseProduct(string sku, string developerPayload)
    {
        Debug.Log("[GoogleIAB] purchase " + sku + ": not paid");
        GoogleIABManager.PurchaseFailed("purchase of " + sku + " not paid");
    }

    public static void consumeProduct(string sku)
    {
        GoogleIABManager.ConsumeFailed(sku + " is not owned");
    }
}
