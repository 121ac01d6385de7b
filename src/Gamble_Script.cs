/*
 * Passes two parameterless calls on to the scene's Main_Menu_Script: Awake binds each event to one
 * of its item-shop handlers, and OnParticletEffect and OnEnd fire them.
 */
using UnityEngine;

public class Gamble_Script : MonoBehaviour {

	delegate void OnParticletCall();
	delegate void OnEndCall();

    
    event OnParticletCall onParticletCall;
    event OnEndCall onEndCall;
    void Awake(){
        // A Main_Menu_Script must already exist when Awake runs, or MainMenuScript is null.
        Main_Menu_Script MainMenuScript = GameObject.FindObjectOfType<Main_Menu_Script>();
        onParticletCall = new OnParticletCall(MainMenuScript.ItemShop_RandomAniParticleEffect);
        onEndCall = new OnEndCall(MainMenuScript.ItemShopRandomAniEnd);
        }

	void OnParticletEffect(){
        onParticletCall();
	}

	void OnEnd(){
        onEndCall();
	}

}
