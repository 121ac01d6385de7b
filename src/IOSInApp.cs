using UnityEngine;

#if IAP
using System.Runtime.InteropServices;
#endif

public class IOSInApp : InAppBase
{
#if IAP
    [DllImport("__Internal")]
    static extern void _InitIAP();

    [DllImport("__Internal")]
    static extern void _GetProductList();

    [DllImport("__Internal")]
    static extern bool _CallInAppPayment(int _index);

    [DllImport("__Internal")]
    static extern System.IntPtr _getProductID();

    [DllImport("__Internal")]
    static extern System.IntPtr _getInappReceiptKR();

    [DllImport("__Internal")]
    static extern void _GetInappReceipt();

    void Start()
    {
    }

    public override void Init()
    {
        _InitIAP();
    }

    public override void GetProductID()
    {
        Debug.Log(Marshal.PtrToStringAnsi(_getProductID()));
    }

    public override void CallInAppPayment(int _index)
    {
        if (_CallInAppPayment(_index))
            Debug.Log("InAppPurchase = " + _index);
        else
            InAppManager.instance.ReceiveInappResult(InAppResult.FAIL, "捣股己 抗力");           //App Fail
    }

    public override void GetInappReceipt()
    {
        InAppManager.instance.ReceiveInappResult(InAppResult.SUCCESS, Marshal.PtrToStringAnsi(_getInappReceiptKR()));
    }
#endif
}
