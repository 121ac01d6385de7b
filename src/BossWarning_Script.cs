/*
 * Awake binds its end event to the scene's Main_Play_Script.OnBosswarningEnd, so OnEnd forwards
 * the end of the warning there.
 */
using UnityEngine;

public class BossWarning_Script : MonoBehaviour {

	delegate void OnEndCall();
	
	event OnEndCall onEndCall;
	
	void Awake()
	{
		
		
		Main_Play_Script Main_Play_Script_Cache = FindObjectOfType<Main_Play_Script>();
		
		onEndCall = new OnEndCall(Main_Play_Script_Cache.OnBosswarningEnd);
	}

	void OnEnd()
	{
		onEndCall();
	}
}
