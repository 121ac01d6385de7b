/// <summary>How a purchase asked through InAppManager ended.</summary>
public enum InAppResult
{
    SUCCESS,
    FAIL,
}

/// <summary>Which store's billing InAppManager.Init creates.</summary>
public enum InAppKind
{
    IOS,
    Google,
}

/// <summary>Hears a purchase's result with the receipt data and its signature.</summary>
public delegate void InappResultFuncion(InAppResult _result, string _msg, string _sig);

/// <summary>Hears whether a bought product was consumed, with the receipt data and its signature.</summary>
public delegate void InAppConsumeDel(bool _success, string _originalJson, string _signature);
