using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#if AndroidStore
public class GoogleInApp : InAppBase
{
    const string iapKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

    string[] InappCode = new string[]{
        "madjack990", "madjack2990", "madjack9990", "madjack19990"};

    Queue<GooglePurchase> PurchasedData = new Queue<GooglePurchase>();

    bool m_bConsumeConnect;
    int m_nPurchasedIndex;
    private InAppConsumeDel consumeDel;

    void Start()
    {
    }
    public override void OnUpdate()
    {
        if (PurchasedData.Count > 0 && m_bConsumeConnect == false)
        {
            purchaseConsumeStart(PurchasedData.Dequeue());
        }
    }

    void purchaseConsumeStart(GooglePurchase data)
    {
        Debug.Log("purchaseConsumeStart : " + data.ToString());
        m_bConsumeConnect = true;

        for (int i = 0; i < InappCode.Length; i++)
        {
            if (InappCode[i].Contains(data.productId))
            {
                Debug.Log(i + " : " + InappCode[i] + " Consume Start");

                m_nPurchasedIndex = i;
                ConsumeProduct(m_nPurchasedIndex, autoCusumeCompleteDel);
                break;
            }
        }
    }

    void autoCusumeCompleteDel(bool bSucess, string originalJson, string signature)
    {
        if (bSucess)
        {
        }
    }

    public override void Init()
    {
        DontDestroyOnLoad(this);

        GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

        GoogleIAB.init(iapKey);

        GoogleIAB.enableLogging(true);
        GoogleIAB.setAutoVerifySignatures(false);

        GoogleIAB.queryInventory(InappCode);
    }


    public override void GetProductID()
    {
    }

    public override void CallInAppPayment(int _index)
    {
        Debug.Log("CallInAppPayment google _index = " + _index + ", InappCode.Length = " + InappCode.Length);

        if(_index < InappCode.Length)
        { 
            string tmpProductID = InappCode[_index];

            if (string.IsNullOrEmpty(tmpProductID))
            {
                Debug.Log("과금 실패");
                InAppManager.instance.ReceiveInappResult(InAppResult.FAIL, "상품이 존재하지 않습니다.");
            }
            else
            {
                Debug.Log("과금 성공 _index = " + _index);
                m_nPurchasedIndex = _index;
                GoogleIAB.purchaseProduct(tmpProductID, string.Empty);
            }
            
        }
        else
        {
            InAppManager.instance.ReceiveInappResult(InAppResult.FAIL, "상품리스트가 없습니다.");
        }
    }

    public override void GetInappReceipt()
    {
    }

    void ConsumeProduct(int index, InAppConsumeDel del)
    {
        string tmpProductID = InappCode[index];

        if (string.IsNullOrEmpty(tmpProductID))
        {
            InAppManager.instance.ReceiveInappResult(InAppResult.FAIL, "상품이 존재하지 않습니다.");
        }
        else
        {
            consumeDel = del;
            m_nPurchasedIndex = index;
            GoogleIAB.consumeProduct(tmpProductID);
        }
    }

    void billingSupportedEvent()
    {
        InAppManager.InAppSupport = true;
        Debug.Log("billingSupportedEvent");
    }
    void billingNotSupportedEvent(string error)
    {
        InAppManager.InAppSupport = false;
        Debug.Log("billingNotSupportedEvent: " + error);
    }
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));

        for(int i = 0; i < purchases.Count; i++)
        {
            Debug.Log(i);
            Debug.Log("packageName:" + purchases[i].packageName);
            Debug.Log("productId:" + purchases[i].productId);
            Debug.Log("purchaseState:" + purchases[i].purchaseState);
            Debug.Log("signature:" + purchases[i].signature);
            Debug.Log("originalJson:" + purchases[i].originalJson);

            if (purchases[i].purchaseState == GooglePurchase.GooglePurchaseState.Purchased)
            {
                PurchasedData.Enqueue(purchases[i]);
            }
        }

        Debug.Log("PurchasedData.Count : " + PurchasedData.Count);
    }
    void queryInventoryFailedEvent(string error)
    {
        Debug.Log("queryInventoryFailedEvent: " + error);
    }
    void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
    {
        Debug.Log("purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
    }
    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        Debug.Log("purchaseSucceededEvent: " + purchase);
        ConsumeProduct(m_nPurchasedIndex, null);
    }
    void purchaseFailedEvent(string error)
    {
        Debug.Log("purchaseFailedEvent: " + error);
        InAppManager.instance.ReceiveInappResult(InAppResult.FAIL, error);
    }
    void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
        Debug.Log("consumePurchaseSucceededEvent: " + purchase.ToString());
        if (consumeDel == null)
        {
            InAppManager.instance.ReceiveInappResult(InAppResult.SUCCESS, purchase.originalJson, purchase.signature);
        }
        else
        {
            consumeDel.Invoke(true, purchase.originalJson, purchase.signature);
        }

        m_bConsumeConnect = false;
    }
    void consumePurchaseFailedEvent(string error)
    {
        Debug.Log("consumePurchaseFailedEvent: " + error);
        if (consumeDel == null)
        {
            InAppManager.instance.ReceiveInappResult(InAppResult.FAIL, error);
        }
        else
        {
            consumeDel.Invoke(false, null, null);
        }

        m_bConsumeConnect = false;
    }
}
#endif
