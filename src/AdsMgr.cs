/*
 * Lazily creates a single ad component, plays a Unity Ads video through AdsPlay, and reports
 * whether it was watched to the handlers attached to onSuccessCall. AdsPlay stores the caller's
 * CallKind before showing, and the result callback that Init sets on the show options hands that
 * stored kind back with the outcome. Only one kind is held at a time, so a second request
 * overwrites the first. AdColonyEnd lets an outside result feed the same event.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsMgr : MonoBehaviour
{
	private static AdsMgr _instance = null;
	
	public static AdsMgr instance
	{
		get 
		{
			// Reuses an AdsMgr already in the scene, or builds one; either gets Init() once, when
			// first found, so its result callback is set.
			if (!_instance) 
			{
				_instance = FindObjectOfType(typeof(AdsMgr)) as AdsMgr;
				if (!_instance) 
				{
					GameObject obj = new GameObject();
					obj.name = "AdsMgr";
					_instance = obj.AddComponent(typeof(AdsMgr)) as AdsMgr;
				}
				_instance.Init();
			}
			return _instance;
		}
	}

	private int AdsType;  // 우선 체크할 타입:0, 체크 안하는 타입 : 1 

	private CallKind _callkind;
	/// <summary>
	/// Reused for every Show call; its resultCallback is assigned once, in Init.
	/// </summary>
	private ShowOptions _ShowOpt = new ShowOptions();

	public enum CallKind
	{
		CallKind_MainPlay,
		CallKind_Menu,
	};
	
	public delegate void OnSuccessCall(bool ret, CallKind in_callKind);
	
	public event OnSuccessCall onSuccessCall;
	
	private void Init() // 시작시 한번만
	{
	
		print("무로 zemi Init ");
		AdsType = 0;
		_ShowOpt.resultCallback = UnityAdsEnd;
	}

	
	/// <summary>
	/// Only ShowResult.Finished counts as success; a skipped or failed show reports false with the
	/// same stored kind.
	/// </summary>
	void UnityAdsEnd(ShowResult result)
	{
		print("무로 zemi 광고보기 버튼 결과 ");

		if (result == ShowResult.Finished)
		{
			onSuccessCall(true, _callkind);
	
		}
		else
		{
			onSuccessCall(false, _callkind);
		}
				
		return;
	}

	public void AdColonyEnd(bool in_ret)
	{
		onSuccessCall(in_ret, _callkind);
	}

	public void AdsPlay(CallKind in_callkind)
	{
		// Stored first so the later result callback can report which caller asked.
		_callkind = in_callkind;

		print("ads call type:" + in_callkind + "AdsType:" + AdsType + "activie: " +  Advertisement.IsReady());
		if( AdsType == 0 )
		{
			print("ads call type:" + in_callkind);
			
			// When no ad is ready, nothing is shown and no result event fires for this call.
			if (Advertisement.IsReady())
			{
				print("activie: " +  Advertisement.IsReady());
				Advertisement.Show(null, _ShowOpt);
			}
		}
		else if( AdsType == 1 )
		{
		}
		
	}


}
