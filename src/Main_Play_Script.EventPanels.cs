/*
 * Opens the play scene's result and event panels and tears them down when play ends. Each panel is
 * built from its prefab only on first use; that pass caches component references by looking up
 * child object names and hooks its buttons to MainPlay_Button_Delegate, and every open then calls
 * BringIn and refreshes text and animations. StateChange_Opration runs in two phases: the first
 * destroys objects and starts an asset unload, and a later call switches the main state once that
 * unload finishes. Destroying a panel nulls its field, so the next open rebuilds it.
 */
using UnityEngine;
using System.Collections;

public partial class Main_Play_Script : MonoBehaviour
{
	/// <summary>
	/// Sorts boxed floats in descending order: the larger value returns -1 and comes first, so
	/// Compare(3.5f, 1.0f) gives -1. Any argument that is not a boxed float makes the unboxing cast
	/// throw InvalidCastException.
	/// </summary>
	public	class BattingPointComparer : IComparer
	{
		int IComparer.Compare(object a, object b)
		{
			float c = (float)a; 
			float d = (float)b;
			print( "FristNum = "+c+", SecondNum = "+d );
			if (c == d)
			{
				return 0;
			}
			if (c > d)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
	}

	void Play_Stage_Clear_Panel_Open()
	{
		// Creation and lookups happen only while the field is null, and later opens reuse the
		// cached references.
		if ( Play_Stage_Clear_Panel == null )
		{
			// Renaming the instance lets the Find call on the next line locate it, because Unity
			// otherwise appends "(Clone)" to the name.
			Instantiate ( Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_Stage_Clear_Panel") as GameObject ).name = "Play_Stage_Clear_Panel";
			Play_Stage_Clear_Panel = GameObject.Find("Play_Stage_Clear_Panel").GetComponent<UIPanel>();
			Play_Stage_Clear_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			PSC_Time_Text = GameObject.Find("6_PSC_Time_Text").GetComponent<SpriteText>();
			PSC_Gold_Text = GameObject.Find("7_PSC_Gold_Text").GetComponent<SpriteText>();
			for ( int i = 0; i < PSC_Item_Img.Length; i++ )
			{
				// Child names are numbered from 7 by slot, so slot 0 finds "7_PSC_Item_Img" and
				// slot 1 finds "8_PSC_Item_Img".
				PSC_Item_Img[i] = GameObject.Find((i+7)+"_PSC_Item_Img").GetComponent<PackedSprite>();
			}				
			PSC_Star_Img = GameObject.Find("10_PSC_Star_Img").GetComponent<PackedSprite>();
			PSC_Next_Button = GameObject.Find("11_PSC_Next_Button").GetComponent<UIButton>();
			PSC_Next_Button.SetValueChangedDelegate( new EZValueChangedDelegate(this.MainPlay_Button_Delegate));
		}
		Play_Stage_Clear_Panel.BringIn();
		// This runs on every open, not only the first, so a reopened panel starts again with the
		// button hidden and the timer at zero.
		PSC_Next_Button.gameObject.SetActive(false);
		PSC_ButtonViewTime = 0.0f;

		// Animation indices are zero-based, so StageClearGetStar 3 plays animation 2.
		PSC_Star_Img.PlayAnim(StageClearGetStar-1);

		// Hours and minutes are padded to two digits, and seconds are truncated to int before
		// padding; 5 h, 7 m and 9.8 s show "05 : 07 : 09".
		PSC_Time_Text.Text = string.Format("{0:D2}",StageClearTime_H)+" : "+string.Format("{0:D2}",StageClearTime_M)+" : "+string.Format("{0:D2}",(int)StageClearTime_S);
		PSC_Gold_Text.Text = "" + _G._I.String_Format(StageClearGetGold);

		for ( int i = 0; i < PSC_Item_Img.Length; i++ )
		{
			// A slot value of -1 means no item and shows animation 9; any other value is shifted
			// down by one, so item 4 plays animation 3.
			if ( StageClearItemIndex[i] == -1 )
			{
				PSC_Item_Img[i].PlayAnim(9);
			}
			else
			{
				PSC_Item_Img[i].PlayAnim(StageClearItemIndex[i]-1);
			}
		}

		SoundEFF_Script._I.Play(13);
		SoundCheck = 100;
		SoundBGM_Script._I.Stop();
	}
	
	void Play_Stage_Fail_Panel_Open()
	{
		// Both branches show the fee button and attach its handler, so a reopen restores the
		// renderer whatever was done to it after the last open.
		if ( Play_Stage_Fail_Panel == null )
		{
			Instantiate ( Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_Stage_Fail_Panel") as GameObject ).name = "Play_Stage_Fail_Panel";
			Play_Stage_Fail_Panel = GameObject.Find("Play_Stage_Fail_Panel").GetComponent<UIPanel>();
			Play_Stage_Fail_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			PSF_Gold_Text = GameObject.Find("5_PSF_Gold_Text").GetComponent<SpriteText>();

			PSF_Retry_Button = GameObject.Find("6_PSF_Retry_Button").GetComponent<UIButton>();
			PSF_Retry_Button.SetValueChangedDelegate( new EZValueChangedDelegate(this.MainPlay_Button_Delegate));		
			
			PSF_Exit_Button = GameObject.Find("7_PSF_Exit_Button").GetComponent<UIButton>();
			PSF_Exit_Button.SetValueChangedDelegate( new EZValueChangedDelegate(this.MainPlay_Button_Delegate));

			PSF_Fee_Button = GameObject.Find("8_PSF_Fee_Button").GetComponent<UIButton>();
			PSF_Fee_Button.renderer.enabled = true;
			PSF_Fee_Button.SetValueChangedDelegate( new EZValueChangedDelegate(this.MainPlay_Button_Delegate));
		}
		else
		{
			PSF_Fee_Button.renderer.enabled = true;
			PSF_Fee_Button.SetValueChangedDelegate( new EZValueChangedDelegate(this.MainPlay_Button_Delegate));
		}
		Play_Stage_Fail_Panel.BringIn();
		// The gold shown comes from StageClearGetGold, the same field the clear panel uses.
		PSF_Gold_Text.Text = "" + _G._I.String_Format(StageClearGetGold);
		SoundEFF_Script._I.Play(12);
		SoundCheck = 100;
		SoundBGM_Script._I.Stop();
	}
	
	void Play_BossOpenEvent_Panel_Open()
	{
		if ( Play_BossOpenEvent_Panel == null )
		{
			Instantiate ( Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_BossOpenEvent_Panel") as GameObject ).name = "Play_BossOpenEvent_Panel";
			Play_BossOpenEvent_Panel = GameObject.Find("Play_BossOpenEvent_Panel").GetComponent<UIPanel>();
			Play_BossOpenEvent_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			// The warning animator is cached only when the panel is first built.
			Bosswarning = GameObject.Find("boss_warning").GetComponent<Animator>();
		}
		Play_BossOpenEvent_Panel.BringIn();
	}

	/// <summary>
	/// Changes only MainPlay_State and leaves the boss warning panel open.
	/// </summary>
	public void OnBosswarningEnd()
	{
		MainPlay_State = State.BossEvent;
	}
	void Play_BossClearEvent_Panel_Open()
	{
		if ( Play_BossClearEvent_Panel == null )
		{
			Instantiate ( Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_BossClearEvent_Panel") as GameObject ).name = "Play_BossClearEvent_Panel";
			Play_BossClearEvent_Panel = GameObject.Find("Play_BossClearEvent_Panel").GetComponent<UIPanel>();
			Play_BossClearEvent_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			PBC_Clear_Img = GameObject.Find("0_PBC_Clear_Img").GetComponent<SimpleSprite>();

			// The image is picked by blocks of ten stages: NowStage 0–9 loads "event_1_clear" and
			// 10–19 loads "event_2_clear". It loads only when the panel is built, so it stays the
			// same until the panel is destroyed.
			Texture Boss_Image = Resources.Load("1_LoadImg/"+"event_"+(1+NowStage/10)+"_clear") as Texture;
			_G._I.SimpleSpriteSetting ( PBC_Clear_Img, Boss_Image, 355, 200);
		}
		Play_BossClearEvent_Panel.BringIn();

		// Rotation and scale are reset on every open, leaving the image at zero angle with x and y
		// scale zero.
		BossClearImgRotation = 0.0f;
		PBC_Clear_Img.transform.localRotation = Quaternion.Euler( new Vector3(0,0,BossClearImgRotation) );
		PBC_Clear_Img.transform.localScale = new Vector3(0,0,1);
	}

	void Play_EndlessWave_Panel_Open()
	{
		// Returns at once outside endless mode, before any panel is created.
		if ( Endless_Stage_Check == false ) return;
		if ( Play_EndlessWave_Panel == null )
		{
			Instantiate ( Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_EndlessWave_Panel") as GameObject ).name = "Play_EndlessWave_Panel";
			Play_EndlessWave_Panel = GameObject.Find("Play_EndlessWave_Panel").GetComponent<UIPanel>();
			Play_EndlessWave_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			PEW_Wave_Text = GameObject.Find("1_PEW_Wave_Text").GetComponent<SpriteText>();
		}
		Play_EndlessWave_Panel.BringIn();
		// The wave number is shown one-based, so a TotalCount of 0 displays "1".
		PEW_Wave_Text.Text = "" + (Endless_Wave_TotalCount+1);
	}

	void Play_EndlessClear_Panel_Open()
	{
		if ( Play_EndlessClear_Panel == null )
		{
			Instantiate ( Resources.Load("0_Prefab/2_MainPlay_Prefab/Play_EndlessClear_Panel") as GameObject ).name = "Play_EndlessClear_Panel";
			Play_EndlessClear_Panel = GameObject.Find("Play_EndlessClear_Panel").GetComponent<UIPanel>();
			Play_EndlessClear_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			PEC_WaveClear_Text = GameObject.Find("4_PEC_WaveClear_Text").GetComponent<SpriteText>();


			for ( int i = 0; i < PEC_WaveTime_Text.Length; i++ )
			{
				PEC_WaveTime_Text[i] = GameObject.Find((i+5)+"_PEC_WaveTime_Text").GetComponent<SpriteText>();
			}


			PEC_Gold_Text = GameObject.Find("8_PEC_Gold_Text").GetComponent<SpriteText>();
			PEC_Exp_Text = GameObject.Find("9_PEC_Exp_Text").GetComponent<SpriteText>();
						
			PEC_Retry_Button = GameObject.Find("11_PEC_Retry_Button").GetComponent<UIButton>();
			PEC_Exit_Button = GameObject.Find("12_PEC_Exit_Button").GetComponent<UIButton>();
			PEC_Retry_Button.SetValueChangedDelegate( new EZValueChangedDelegate(this.MainPlay_Button_Delegate));	
			PEC_Exit_Button.SetValueChangedDelegate( new EZValueChangedDelegate(this.MainPlay_Button_Delegate));	
			
		}
		Play_EndlessClear_Panel.BringIn();
		PEC_WaveClear_Text.Text = "" + (Endless_Wave_TotalCount+1);
		// Hours get three digits here, so 2 hours shows "002", while minutes and truncated seconds
		// get two.
		PEC_WaveTime_Text[0].Text = string.Format("{0:D3}",StageClearTime_H);
		PEC_WaveTime_Text[1].Text = string.Format("{0:D2}",StageClearTime_M);
		PEC_WaveTime_Text[2].Text = string.Format("{0:D2}",(int)StageClearTime_S);
		PEC_Gold_Text.Text = "" + _G._I.String_Format(StageClearGetGold);
		PEC_Exp_Text.Text = "" + _G._I.String_Format(Endless_Wave_EXPSum);
		
		SoundEFF_Script._I.Play(13);
		SoundCheck = 100;
		SoundBGM_Script._I.Stop();
	}

    /// <summary>
    /// Stops the ending animator and only then attaches the Next button's handler. The null check
    /// covers an object that is found but has no UIButton.
    /// </summary>
    public void OnEndingEnd()
    {
        endingAni.StopPlayback();

        UIButton endingNext = GameObject.Find("endingNextButton").GetComponent<UIButton>();

        if(null == endingNext){ return; }

        endingNext.SetValueChangedDelegate(this.MainPlay_Button_Delegate);
    }

	void Ending_Panel_Open()
	{
		if ( Ending_Panel == null )
		{
			Instantiate ( Resources.Load("0_Prefab/2_MainPlay_Prefab/Ending_Panel") as GameObject ).name = "Ending_Panel";
			Ending_Panel = GameObject.Find("Ending_Panel").GetComponent<UIPanel>();
			Ending_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;


            // A WM_Mode_Check of 0 selects the normal scene animator and the first ending sprite;
            // any other value selects the hard scene.
            if (_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0)
            {
                endingAni = GameObject.Find("scene_normal").GetComponent<Animator>();

                if (null == endingAni)
                {
                    Debug.Log("제발 null");
                }

                // The animator and sprite renderer are enabled only while the panel is being
                // built.
                endingAni.enabled = true;

                GameObject.Find("ending_01_0").GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            {
                endingAni = GameObject.Find("scene_hard").GetComponent<Animator>();

                endingAni.enabled = true;

                GameObject.Find("ending_02_0").GetComponent<SpriteRenderer>().enabled = true;
            }
		}
		Ending_Panel.BringIn();
	}

	void StateChange_Opration()
	{		
		// The first phase runs once and moves the counter to 2 so that it does not repeat. Kind 0
		// returns to the main menu, 1 retries, 2 opens the world map and 3 opens a stage map page.
		if ( StateChangeCount == 1 )
		{
			StateChangeCount = 2;
			if ( StateChangeKind == 0 )
			{
				Panel_All_Destroy();
				MainMenuScript.MainMenu_Init(true);
			}
			else if ( StateChangeKind == 1 )
			{
				// A retry removes units only and keeps the panels, because the second phase still
				// dismisses the fail or endless-clear panel.
				Unit_Destroy();
				UnloadCheck = Resources.UnloadUnusedAssets();
			}
			else if ( StateChangeKind == 2 )
			{
				Panel_All_Destroy();
				MainMenuScript.MainMenu_Init(true);
				MainMenuScript.WorldMapOpenSetting();
			}
			else if ( StateChangeKind == 3 )
			{
				Panel_All_Destroy();
				MainMenuScript.MainMenu_Init(true);
				// Stages are paged twenty at a time, so NowStage 45 opens page 2.
				MainMenuScript.StageMapOpenSetting( NowStage/20 );
			}
		}
		else if ( StateChangeCount == 2 && UnloadCheck.isDone  )
		{			
			// The counter stays at 2, and this branch keeps failing, until UnloadCheck.isDone
			// becomes true, which can take several calls.
			StateChangeCount = 0;
			if ( StateChangeKind == 0 || StateChangeKind == 2 || StateChangeKind == 3 )
			{
				_G._I.Main_State = _G.State.MainMenu;
				GamePlayStopCheck = false;
			}
			else if ( StateChangeKind == 1 )
			{
				// The panel that is dismissed depends on the mode: the fail panel in normal play,
				// or the endless clear panel in endless mode.
				_G._I.Main_State = _G.State.PlayGame;
				if ( Endless_Stage_Check == false )
				{
					Play_Stage_Fail_Panel.Dismiss();
				}
				else
				{
					Play_EndlessClear_Panel.Dismiss();
					// Endless progress restarts at wave 0, and the HP sum is read from row 0,
					// column 0 of EndlessStageData.
					Endless_State = 0;
					Endless_Stage_Check = true;
					Endless_Wave_Count = 0;
					Endless_Wave_TotalCount = 0;
					Endless_Wave_HPSum = _G._I.EndlessStageData[Endless_Wave_Count,0];
					Endless_Wave_EXPSum = 0;
					Endless_Wave_BossState = 0;
					NowStage = 0;
				}
				// The stage is reinitialised only after the unload has finished.
				MainPlay_Init();
				RetryCheck = false;
			}
		}
	}

	/// <summary>
	/// Nulls every cached panel field, then removes the units and starts the unload whose
	/// completion the second phase of StateChange_Opration waits on.
	/// </summary>
	public void Panel_All_Destroy()
	{
		PanelDestroy( ref PlayMapImg_Panel );
		PanelDestroy( ref Play_Arale_UI_Panel );
		PanelDestroy( ref Play_Control_UI_Panel );
		PanelDestroy( ref Play_Random_UI_Panel );
		PanelDestroy( ref Pause_Panel );		
		PanelDestroy( ref Play_Stage_Clear_Panel );
		PanelDestroy( ref Play_Stage_Fail_Panel );
		PanelDestroy( ref Play_BossOpenEvent_Panel );
		PanelDestroy( ref Play_BossClearEvent_Panel );
		PanelDestroy( ref Play_EndlessWave_Panel );
		PanelDestroy( ref Play_EndlessClear_Panel );
        PanelDestroy(ref Ending_Panel);
		Unit_Destroy();
		UnloadCheck = Resources.UnloadUnusedAssets();
	}
	/// <summary>
	/// For player and enemy units, Shot_Destroy runs before the object is destroyed. Each slot is
	/// nulled so a later call skips it, and empty slots are ignored.
	/// </summary>
	void Unit_Destroy()
	{
		for ( int i = 0; i < PlayerUnit.Length; i++ )
		{
			if ( PlayerUnit[i] != null )
			{
				PlayerUnit[i].Shot_Destroy();
				Destroy( PlayerUnit[i].gameObject );
				PlayerUnit[i] = null;
			}
		}
		
		for ( int i = 0; i < EnemyUnit.Length; i++ )
		{
			if ( EnemyUnit[i] != null )
			{
				EnemyUnit[i].Shot_Destroy();
				Destroy( EnemyUnit[i].gameObject );
				EnemyUnit[i] = null;
			}
		}

		for ( int i = 0; i < Effect_OJ.Length; i++ )
		{
			if ( Effect_OJ[i] != null )
			{
				Destroy( Effect_OJ[i].gameObject );
				Effect_OJ[i] = null;
			}
		}
	}
	
	/// <summary>
	/// Passing by ref lets the caller's own field be set to null. Unity defers Destroy to the end
	/// of the frame, but the null field stops the object being reused, and an already null panel is
	/// ignored.
	/// </summary>
	void PanelDestroy( ref UIPanel Panel_OJ )
	{
		if ( Panel_OJ != null )
		{
			Destroy( Panel_OJ.gameObject );
			Panel_OJ = null;			
		}
	}
}
