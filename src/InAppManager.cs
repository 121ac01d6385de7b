/*
 * Singleton front for in-app billing that picks a platform backend and relays calls and results.
 * Init must run first: it creates the backend chosen by the static inappKind, and GetProductID,
 * CallInAppPayment and GetInappReceipt all forward to it. CallInAppPayment stores one result
 * callback, and backends report back through ReceiveInappResult. Update drives the backend's
 * OnUpdate each frame.
 */
using UnityEngine;


/*
 * Singleton Class
 */
public class InAppManager : MonoBehaviour
{
    #region   Defines

    private static InAppManager m_instance;
    #endregion   Defines

    public static InAppKind inappKind = InAppKind.Google;
    public static bool InAppSupport = true;

    #region   Property

    /// <summary>
    /// m_Instance Property
    /// </summary>
    public static InAppManager instance
    {
        get
        {
            // Reuses an instance already in the scene and creates a new one only when none is
            // found.
            if (m_instance == null)
            {
                m_instance = FindObjectOfType(typeof(InAppManager)) as InAppManager;
            }

            if (m_instance == null)
            {
                GameObject container = new GameObject("InAppManagerClass");
                m_instance = container.AddComponent(typeof(InAppManager)) as InAppManager;

                // Keeps the manager and its backend alive across scene loads.
                DontDestroyOnLoad(container);
            }

            return m_instance;
        }
    }

    public InAppBase inappMain
    {
        get { return m_inappMain; }
    }

    public bool runInApp
    {
        get { return m_bRunInAppPurchase; }
    }
    #endregion   Property

    #region   MonoBehaviour Functions

    void Start()
    {
    }

    void Update()
    {
        if (m_inappMain != null)
        {
            // ScriptableObject backends get no Update of their own, so this call is what ticks
            // them each frame.
            m_inappMain.OnUpdate();
        }
    }

    #endregion

    private InAppBase m_inappMain = null;
    private bool m_bRunInAppPurchase = false;

    private bool InitFlag = false;

    public void Init()
    {
        // The flag is set before the backend is created, so every call after the first returns at
        // once.
        if (InitFlag)
            return;

        InitFlag = true;

        if (m_inappMain != null)
            return;

        // The backend is picked once, so changing inappKind after Init has no effect.
        switch (inappKind)
        {
            case InAppKind.IOS:
                m_inappMain = ScriptableObject.CreateInstance<IOSInApp>();
                break;

            case InAppKind.Google:
                m_inappMain = ScriptableObject.CreateInstance<GoogleInApp>();
                break;
        }

        inappMain.Init();
    }

    public void GetProductID()
    {
        inappMain.GetProductID();
    }

    private InappResultFuncion ResultFuncion;

    public void CallInAppPayment(int _index, InappResultFuncion _resultFuncion)
    {
        m_bRunInAppPurchase = true;

        // Only one callback is held; a second payment started before a result arrives replaces the
        // first callback, which is then never called.
        ResultFuncion = _resultFuncion;

        inappMain.CallInAppPayment(_index);
    }

    public void ReceiveInappResult(InAppResult _result, string _msg)
    {
        // Passes an empty signature.
        ReceiveInappResult(_result, _msg, "");
    }

    public void ReceiveInappResult(InAppResult _result, string _msg, string sig)
    {
        Debug.Log("Call Back == ");

        m_bRunInAppPurchase = false;

        // Each callback is delivered at most once and then cleared; a result with no pending
        // callback only resets runInApp.
        if (ResultFuncion != null)
        {
            ResultFuncion(_result, _msg, sig);
            ResultFuncion = null;
        }
    }

    public void GetInappReceipt()
    {
        inappMain.GetInappReceipt();
    }
}
