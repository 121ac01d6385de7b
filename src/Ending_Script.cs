/*
 * Awake binds its end event to the scene's Main_Play_Script.OnEndingEnd, so OnEnd forwards the
 * ending there.
 */
using UnityEngine;

public class Ending_Script : MonoBehaviour {
	
	delegate void OnEndCall();
	
	event OnEndCall onEndCall;
	
	void Awake()
	{
		
		
		Main_Play_Script Main_Play_Script_Cache = FindObjectOfType<Main_Play_Script>();
		
		onEndCall = new OnEndCall(Main_Play_Script_Cache.OnEndingEnd);
	}

	void OnEnd()
	{
		onEndCall();
	}
}
