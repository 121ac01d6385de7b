/*
 * Binds its private OnStop to the title script's OnOpenningStop in Awake, so invoking OnStop ends
 * the title opening sequence.
 */
using UnityEngine;


public class Openning_Script : MonoBehaviour {

    private delegate void OnStopCall();

    private event OnStopCall onStopCall;

    void Awake()
    {
        Main_Title_Script script = Object.FindObjectOfType<Main_Title_Script>();
        onStopCall = new OnStopCall(script.OnOpenningStop);
    }

    private void OnStop()
    {
        onStopCall();
    }
}
