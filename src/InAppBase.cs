/*
 * Empty virtual billing hooks; InAppManager creates one platform subclass and forwards its calls
 * here.
 */
using UnityEngine;

public  class InAppBase : ScriptableObject
{
    public virtual void Init()
    { }

    public virtual void OnUpdate()
    { }

    public virtual void GetProductID()
    { }

    public virtual void CallInAppPayment(int _index)
    { }

    public virtual void GetInappReceipt()
    { }
}
