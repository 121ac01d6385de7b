using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour {
	
	///////////////////////////////////////////////////////////////////
	//
	//  버튼 처리 함수.
	//
	///////////////////////////////////////////////////////////////////
	public void MainPlay_Button_Delegate( IUIObject obj )
	{
		//  현재 게임 상태가 게임 플레이가 아니라면 함수 종료
		if( _G._I.Main_State	!=	_G.State.PlayGame )
		{	return;		}
		
		switch( MainPlay_State )
		{
		//////////////////////////////////////////////
		//
		//  유닛 출격 대기 상태.
		//
		case	State.Ready:
			if( obj.gameObject.name.Equals( "tut_Next_Button" ) )
			{
				// If a panel in 11 to 13 is closed, the break skips 14. Reaching i == 3 with panel
				// 14 empty ends the loop without doing anything.
				for( int i = 0; i < 4; i++ )
				{
					int	j;
					// Tutorial panels 11 to 14 form a chain. Closing the first open one among 11
					// to 13 opens the next kind (j + 1) and stops, so one press advances one step.
					// Panel 14 is the last step, which is only closed.
					j	=	11	+	i;
					if( i == 3 )
					{
						if( MainMenuScript.Tutorial_Panel[j] != null )
						{
							MainMenuScript.Tutorial_Panel[j].Dismiss();
							MainMenuScript.Tutorial_Panel[j]	=	null;
							SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
						}
						else
						{	break;	}
					}
					else
					{
						if( MainMenuScript.Tutorial_Panel[j] != null )
						{
							MainMenuScript.Tutorial_Panel[j].Dismiss();
							MainMenuScript.Tutorial_Panel[j]	=	null;
							
							Main_Menu_Script.TUTORIAL_KIND	Temp_Kind;
							Temp_Kind	=	(Main_Menu_Script.TUTORIAL_KIND)( j + 1 );
							
							MainMenuScript.Tutorial_Panel_Open( Temp_Kind, false );
							SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
							break;
						}
					}
				}
				
				// Pairs 15/16 and 17/18 each work as a two-step chain: the first panel opens its
				// follow-up kind, and the second panel only closes.
				if( MainMenuScript.Tutorial_Panel[15] != null )
				{
					MainMenuScript.Tutorial_Panel[15].Dismiss();
					MainMenuScript.Tutorial_Panel[15]	=	null;
					MainMenuScript.Tutorial_Panel_Open( Main_Menu_Script.TUTORIAL_KIND.TUT_BATTLE_RANDOM_2, false );
					SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
				}
				else if( MainMenuScript.Tutorial_Panel[16] != null )
				{
					MainMenuScript.Tutorial_Panel[16].Dismiss();
					MainMenuScript.Tutorial_Panel[16]	=	null;
					SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
				}
				
				if( MainMenuScript.Tutorial_Panel[17] != null )
				{
					MainMenuScript.Tutorial_Panel[17].Dismiss();
					MainMenuScript.Tutorial_Panel[17]	=	null;
					MainMenuScript.Tutorial_Panel_Open( Main_Menu_Script.TUTORIAL_KIND.TUT_BATTLE_ESCORT_2, false );
					SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
				}
				else if( MainMenuScript.Tutorial_Panel[18] != null )
				{
					MainMenuScript.Tutorial_Panel[18].Dismiss();
					MainMenuScript.Tutorial_Panel[18]	=	null;
					SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
				}
				
				
				if( MainMenuScript.Tutorial_Panel[19] != null )
				{
					MainMenuScript.Tutorial_Panel[19].Dismiss();
					MainMenuScript.Tutorial_Panel[19]	=	null;
					SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
				}
			}
			break;
		//////////////////////////////////////////////
		//
		//  게임 플레이 상태.
		//
		case	State.GamePlay:
			//  일시 정지 버튼
			if( obj.gameObject.name.Equals( "60_PUP_Pause_Button" ) )
			{
				//  만약 카메라 연출중에 일시 정지 버튼 누를시
				if( GamePlayStopCheck == true )
				{	return;		}
				
				_G._I.Main_Operation	=	true;
				MainPlay_State			=	State.Pause;
				Pause_Panel_Open();
				SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
			}
			//  아라레 변신 버튼
			else if( obj.gameObject.name.Equals( "12_PUP_Arale_Stop_Button" ) )
			{
				//  아라레 유뉴가 없을시 버튼 사용 제한
				if( PlayerUnit[Arale]	!=	null )
				{
					if( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[26] > 0 )
					{
						//  쿨타임이 0일때
						if( Stop_Effect_CoolTime	==	0.0f )
						{
							//  변신중이 아닐때
							if( Stop_Effect_Time	==	0.0f )
							{
								// Freeze duration is ability level times the per-level value, e.g.
								// level 3 with 2.0 per level gives 6.0. A second press while it
								// runs cancels it early and starts the full cooldown. Pressing
								// after it expires by itself only works once the cooldown reads
								// exactly 0.
								Stop_Effect_Time		=	_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[26]	*	_G._I.AbilityData[26,3];
								Stop_Effect_Check		=	true;
								Stop_Effect_OJ_Index	=	Effect_Make( 12						,
																		new Vector3(	PlayerUnit[Arale].transform.position.x+10.0f,
																						PlayerUnit[Arale].transform.position.y+5.0f,
																						99.0f ),
																		null, 0.0f, 0.0f	);
								
								SoundEFF_Script._I.Play( 45 );
								
								//  변신 on 이미지 출력
								PUP_Arale_Stop_Img.PlayAnim(1);
							}
							//  변신중 일떄
							else
							{
								Stop_Effect_Check	=	false;
								Stop_Effect_Time	=	0.0f;
								Stop_Effect_CoolTime=	Stop_Effect_CoolTimeMAX;
								
								// Stop_Effect_OJ_Index is the effect created when the freeze
								// started. This branch only runs while Stop_Effect_Time is
								// non-zero, which is after that assignment.
								Effect_OJ[Stop_Effect_OJ_Index].Destroy_Check	=	true;
								
								//  버튼 쿨타임 도는 이미지 출력
								PUP_Arale_Stop_Img.PlayAnim(2);
								
								SoundEFF_Script._I.Play( 44 );
							}
						}
					}
				}
			}
			//  핏! 버튼
			else if( obj.gameObject.name.Equals( "13_PUP_Arale_Burning_Button" ) &&	PlayerUnit[Arale]!=null )
			{
				//  일그러지지 않은 상태 혹은 이동
				if( ( PlayerUnit[Arale].AniKind	==	Unit_Script.AniState.Stand )			||
					( PlayerUnit[Arale].AniKind	==	Unit_Script.AniState.RightMove	)		||
					( PlayerUnit[Arale].AniKind == 	Unit_Script.AniState.Attack		)		||
					( PlayerUnit[Arale].AniKind	==	Unit_Script.AniState.LeftMove	)		)
				{
					//  넉백이 아닐때 핏! 시전   스턴이 아닐때 
					if( ( PlayerUnit[Arale].KnockBackTime	==	0.0f )	&&
						( PlayerUnit[Arale].StunTime		==	0.0f )	)
					{
						// The cheat path fires the special attack with grade 1 and leaves the
						// gauge untouched.
						if( _G._I.Cheat_Check_2 == true )
						{
							PlayMapBG_Button.gameObject.SetActive(true);
							
							_G._I.Main_Operation	=	true;
							BurningStartTime		=	0.5f;
							
							SoundEFF_Script._I.Play( 61 );
							
							PlayerUnit[Arale].AraleSkillShot(14, 1 );
						}
						//  핏! 게이지가 100 이 넘어 섯을때 버튼 활성
						else if ( BurningGauge >= 100 )
						{
							// Tiers are tested from high to low, so 300 must match exactly. Any
							// value from 200 to 299 uses kind 12, and 100 to 199 uses kind 13. All
							// tiers use the same ability-based damage count, and any successful
							// cast empties the whole gauge.
							bool	Check;
							Check	=	false;
							//	300
							if( BurningGauge == 300 ) {
								//  아라레 스킬 데미지 갯수 만큼 적용
								PlayerUnit[Arale].AraleSkillShot(	14,
									_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[21]	*	_G._I.AbilityData[21,3]	);
								Check	=	true;	}
							//	200
							else if( BurningGauge >= 200 ) {
								//  아라레 스킬 데미지 갯수 만큼 적용
								PlayerUnit[Arale].AraleSkillShot(	12,
									_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[21]	*	_G._I.AbilityData[21,3]	);
								Check	=	true;	}
							//	100
							else if( BurningGauge >= 100	)	{
								//  아라레 스킬 데미지 갯수 만큼 적용
								PlayerUnit[Arale].AraleSkillShot(	13,
									_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[21]	*	_G._I.AbilityData[21,3]	);
								Check	=	true;	}
							
							//	actvie
							if	( Check == true )	{
							//  핏! 게이지 바 빈 이미지 초기화
							BurningGauge	=	0;
								
							//  핏! 버튼 그림, 게이지 바 초기화
							PUP_Arale_Bur_Star_Img.PlayAnim(0);
							PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = false;
							PUP_Arale_Bur_Star_Num_Img.renderer.enabled = false;
							
							//  핏! 화살 표 이미지 우측으로 이동
							PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler( new Vector3 ( 0f, 0f, 90f ) );
							PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler( new Vector3 ( 0f, 0f, 90f ) );
							PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler( new Vector3 ( 0f, 0f, 90f ) );
							
							//  핏! 버튼 활성
							PlayMapBG_Button.gameObject.SetActive(true);
							
							_G._I.Main_Operation	=	true;
							// Main_Operation with BurningStartTime 0.5 acts as a short lock while
							// the special attack begins. Move tracking is cleared so the stop
							// branch does not reset the animation.
							BurningStartTime		=	0.5f;
							Arale_Move_Check		=	false;
							
							SoundEFF_Script._I.Play( 61 );
							}
						}
					}
				}
			}
			
			//  플레이어 소환 유닛 버튼	: 유닛 소환 및 아라레 스킬 발동 버튼  
			for( int i = 0; i < PUP_Unit_Button.Length; i++)
			{
				// Button names carry their slot offset: unit buttons are 20+i, skill buttons are
				// 40+i, and select buttons are 2+i. Renaming them in the scene breaks this
				// matching. Unit index i+1 is passed because index 0 is the hero.
				if( obj.gameObject.name.Equals( (i+20) + "_PUP_Unit_Button" ) )
				{
					//  유닛 인포에서 넘어온 값 대로 유닛을 만듬
					if( PlayerUnit[Arale]	!=	null )
					{
						if( _G._I.Cheat_Check_3 == true )
						{
							Player_Unit_Make( i+1 );
							//  유닛 캐릭터 쿨타임 상승 
							PUP_UnitCoolTime_Img[i].renderer.enabled = true;
							//  유닛 쿨타임 가져 옴
							Unit_CoolTime[i]	=	_G._I.UnitData[i,1]*0.01f;
							//  아라레 쿨타임 감소 계산 적용
							float	Temp_CoolTime;
							// Cooldown reduction is ability level times the per-level percent. For
							// example, a base of 500 gives 5.0 s; level 2 at 10% gives 0.2, so the
							// result is 4.0 s.
							Temp_CoolTime		=	_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[11] * _G._I.AbilityData[11,3] * 0.01f;
							Unit_CoolTime[i]	-=	(Unit_CoolTime[i] * Temp_CoolTime);
							//  플레이어 유닛 카운트
							Player_UnitCount++;
							
			    			SoundEFF_Script._I.Play( 34 );
						}
						//  유닛이 열려 있고 , 코스트가 필요량 보다 많을시 , 쿨타임이 0 일떄 유닛 소환
						else if(	( _G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i]	==	100 )				&&
							(Summon_Point >= _G._I.UnitData[i,0] )		&&
							( Unit_CoolTime[i]	== 0.0f )			&&
							( Player_UnitCount < 150 )	)
						{
							// 소환 코스트 차감
							Summon_Point -= _G._I.UnitData[i,0];
							//  만약 감가시 0 이하로 내려가면 0로 고정
							if(Summon_Point <= 0.0f)
								Summon_Point = 0;
					
							Player_Unit_Make( i+1 );
							//  유닛 버튼 쿨타임 이미지 출력
							PUP_UnitCoolTime_Img[i].renderer.enabled = true;
							//  유닛 쿨타임 가져 옴
							Unit_CoolTime[i]	=	_G._I.UnitData[i,1]*0.01f;
							//  아라레 쿨타임 감소 계산 적용
							float	Temp_CoolTime;
							Temp_CoolTime		=	_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[11] * _G._I.AbilityData[11,3] * 0.01f;
							Unit_CoolTime[i]	-=	(Unit_CoolTime[i] * Temp_CoolTime);
							//  플레이어 유닛 카운트
							Player_UnitCount++;
							
			    			SoundEFF_Script._I.Play( 34 );
						}
					}
					break;
				}
			}
			
			
			//  스킬 버튼 발동시 3개
			for( int i = 0; i < PUP_Skill_Button.Length; i++)
			{
				//  눌린 버튼이 해당 버튼일때
				if(obj.gameObject.name.Equals( (i+40) + "_PUP_Skill_Button" ) &&	PlayerUnit[Arale]!=null )
				{
					// 일그러지지 않은 상태 혹은 이동
					if( ( PlayerUnit[Arale].AniKind == Unit_Script.AniState.Stand )			||
						( PlayerUnit[Arale].AniKind == Unit_Script.AniState.RightMove )		||
						( PlayerUnit[Arale].AniKind == Unit_Script.AniState.Attack )		||
						( PlayerUnit[Arale].AniKind == Unit_Script.AniState.LeftMove )	)
					{
						if( _G._I.Cheat_Check_4 == true )
						{
							// Skill slots store the skill id plus one, and 0 means an empty slot,
							// hence the -1 when indexing.
							if( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] >= 1 &&
								( PlayerUnit[Arale].KnockBackTime		==	0.0f )	&&
								( PlayerUnit[Arale].StunTime			==	0.0f )	)
							{
								//  아라레 스킬 발동
								PlayerUnit[Arale].AraleSkillShot(
									_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]-1,
									_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Slot[i]);
								//  아라레 정지 위치 체크 off
								Arale_Move_Check	=	false;
							}
						}
						//  스킬 갯수가 1일 이상 , 주문 필요량 보다 많을시 스킬 발동
						else if(
							( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]	>=	1 )								&&
							( SpellPoint	>=	_G._I.SkillData[_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]-1,2] )	&&
							( PlayerUnit[Arale].KnockBackTime		==	0.0f )	&&
							( PlayerUnit[Arale].StunTime			==	0.0f )	)
						{
							float	Temp_Cost;
							Temp_Cost	=	_G._I.SkillData[_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]-1,2];
							float	Temp_Cost_Per;
							// The cost reduction percent works the same way: a base cost of 50
							// with 10% off gives 45. The precheck compares SpellPoint with the
							// unreduced cost, so a point total between the two still cannot cast.
							Temp_Cost_Per	=	_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[8]	*	_G._I.AbilityData[8,3] * 0.01f;
							Temp_Cost	-=	( Temp_Cost	*	Temp_Cost_Per	);
							
							//  스킬 발동
							SpellPoint	-=	Temp_Cost;
							//  만약 감가시 0 이하로 내려가면 0로 고정
							if( SpellPoint <= 0.0f )
								SpellPoint = 0;
							
							//  아라레 스킬 발동
							PlayerUnit[Arale].AraleSkillShot(
								_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]-1,
								_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Slot[i]);
							//  아라레 정지 위치 체크 off
							Arale_Move_Check	=	false;
						}
					}
				}
			}
			
			
			//  선택된 유닛 소환 버튼
			for( int i = 0; i < PRU_Select_Button.Length; i++)
			{
				if( obj.gameObject.name.Equals( (i+2)+"_PRU_Select_Button" ) &&	PlayerUnit[Arale]!=null )
				{
					//  유닛 소환
					if(  PRU_IconUnit_Check[i] == true )
					{
						Player_Unit_Make(	1+PRU_IconUnit_Index[i]	);
						//  플레이어 유닛 카운트
						Player_UnitCount++;
						
						//  버튼 오른쪽 화면 끝으로 이동시킴
						PRU_Select_Button[i].transform.localPosition	=
								new Vector3 (	110f,
												PRU_Select_Button[i].transform.localPosition.y,
												PRU_Select_Button[i].transform.localPosition.z	);
						//  버튼 비활성
						PRU_Select_Button[i].gameObject.SetActive(false);
						//  유닛 아이콘 이미지 off
						PRU_UnitIcon_Img[i].renderer.enabled	=	false;
						//  스킬 마크 이미지 off
						Skill_Img[i].renderer.enabled	=	false;
						SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
					}
					
					else if( ( PlayerUnit[Arale].AniKind == Unit_Script.AniState.Stand )			||
							 ( PlayerUnit[Arale].AniKind == Unit_Script.AniState.RightMove )		||
							 ( PlayerUnit[Arale].AniKind == Unit_Script.AniState.Attack )		||
							 ( PlayerUnit[Arale].AniKind == Unit_Script.AniState.LeftMove )	)
					{
						if( ( PlayerUnit[Arale].KnockBackTime		==	0.0f )	&&
							( PlayerUnit[Arale].StunTime			==	0.0f )	)
						{
							//  아라레 스킬 발동
							PlayerUnit[Arale].AraleSkillShot( PRU_IconUnit_Index[i],
										Mathf.Max(_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[PRU_IconUnit_Index[i]] +
										_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[24],1));	//	아라레 스킬 지속 시간 적용
							
							//  버튼 오른쪽 화면 끝으로 이동시킴
							PRU_Select_Button[i].transform.localPosition	=
									new Vector3 (	110f,
													PRU_Select_Button[i].transform.localPosition.y,
													PRU_Select_Button[i].transform.localPosition.z	);
							//  버튼 비활성
							PRU_Select_Button[i].gameObject.SetActive(false);
							//  유닛 아이콘 이미지 off
							PRU_UnitIcon_Img[i].renderer.enabled	=	false;
							//  스킬 마크 이미지 off
							Skill_Img[i].renderer.enabled	=	false;
							
							SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
						}
					}
				}
			}
			
			break;
		//////////////////////////////////////////////
		//
		//  보스 클리어 이벤트 상태. 스테이지 2000 클리어.
		//
		case	State.BossEvent:
			if( obj.gameObject.name.Equals( "endingNextButton" ) )
			{
				//  게임중이 아닐때
				_G._I.Main_Operation	=	false;
				// StateChangeKind chooses what comes after the transition. Retry uses 1; the other
				// exits use 2 or 3, with the endless stage using 2.
				MainPlay_State			=	State.State_Changing;
				StateChangeCount		=	0;
				StateChangeKind			=	2;
				
				Ending_Panel.Dismiss();
				Ending_Panel	=	null;
			}
			break;
		//////////////////////////////////////////////
		//
		//  스테이지 클리어 상태.
		//
		case	State.Stage_Clear:
			if( obj.gameObject.name.Equals( "11_PSC_Next_Button" ) )
			{
				//  보스 이벤트(엔딩)을 출력 할지 말지 결정
				if( BossClearEvent_Check == false )
				{
					_G._I.Main_Operation	=	false;
					MainPlay_State			=	State.State_Changing;
					StateChangeCount		=	0;
					StateChangeKind			=	3;
				}
				else
				{
					Play_Stage_Clear_Panel.Dismiss();
					// When the boss clear event applies, the stage clear panel is swapped for the
					// ending panel instead of starting a transition.
					Play_BossClearEvent_Panel_Open();
					BossClearEventTime	=	0.0f;
					
					MainPlay_State		=	State.BossEvent;
				}
				
				SoundEFF_Script._I.Stop();
				SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
			}
			break;
		
		//////////////////////////////////////////////
		//
		//  스테이지 패배 상태.
		//
		case	State.Stage_Fail:
			if( Endless_Stage_Check == false )
			{
				if( obj.gameObject.name.Equals( "6_PSF_Retry_Button" ) )
				{
					_G._I.Main_Operation	=	false;
					MainPlay_State			=	State.State_Changing;
					StateChangeCount		=	0;
					StateChangeKind			=	1;
					
					SoundEFF_Script._I.Stop();
					SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
				}
				//  패배시 나가기
				else if( obj.gameObject.name.Equals( "7_PSF_Exit_Button" ) )
				{
					_G._I.Main_Operation	=	false;
					MainPlay_State			=	State.State_Changing;
					StateChangeCount		=	0;
					StateChangeKind			=	3;
					
					SoundEFF_Script._I.Stop();
					SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
				}
				//  패배시 광고 보기
				else if( obj.gameObject.name.Equals( "8_PSF_Fee_Button" ) )
				{
					print("8_PSF_Fee_Button");
					AdsMgr.instance.AdsPlay(AdsMgr.CallKind.CallKind_MainPlay);
					//멀티 클릭 방지
					PSF_Fee_Button.renderer.enabled = false;
					PSF_Fee_Button.RemoveValueChangedDelegate(MainPlay_Button_Delegate);
				}
			}
			else
			{
				//  광고 보기
				if( obj.gameObject.name.Equals( "11_PEC_Retry_Button" ) )
				{
					AdsMgr.instance.AdsPlay(AdsMgr.CallKind.CallKind_MainPlay);
				}
				else if( obj.gameObject.name.Equals( "12_PEC_Exit_Button" ) )
				{
					_G._I.Main_Operation	=	false;
					MainPlay_State			=	State.State_Changing;
					StateChangeCount		=	0;
					StateChangeKind			=	2;
					
					SoundEFF_Script._I.Stop();
					SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
				}
			}
			break;
		//////////////////////////////////////////////
		//
		//  일시 정지 상태.
		//
		case	State.Pause:
			//  나가기 버튼
			if( obj.gameObject.name.Equals( "2_PAP_EXIT_Button" ) )
			{
				if( Endless_Stage_Check == false )
				{
					_G._I.Main_Operation	=	false;
					MainPlay_State			=	State.State_Changing;
					StateChangeCount		=	0;
					StateChangeKind			=	3;
				}
				else
				{
					_G._I.Main_Operation	=	false;
					MainPlay_State			=	State.State_Changing;
					StateChangeCount		=	0;
					StateChangeKind			=	2;
				}
				
				SoundEFF_Script._I.Stop();
				SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
			}
			//  재개하기 버튼
			else if( obj.gameObject.name.Equals( "3_PAP_Resume_Button" ) )
			{
				// Main_Operation is set true while paused and cleared when play resumes.
				_G._I.Main_Operation	=	false;
				MainPlay_State			=	State.GamePlay;
				Pause_Panel.Dismiss();
				
				SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
			}
			break;
		}
	}
	
	
	void Cancel_Key_Check()
	{
		// Escape only pauses or resumes. The other states ignore it.
		if( Input.GetKeyUp( KeyCode.Escape ) == false )
		{	return;		}
		
		
		switch( MainPlay_State )
		{
		//////////////////////////////////////////////
		//
		//  유닛 출격 대기 상태.
		//
		case	State.Ready:
			break;
		//////////////////////////////////////////////
		//
		//  게임 플레이 상태.
		//
		case	State.GamePlay:
			_G._I.Main_Operation	=	true;
			MainPlay_State			=	State.Pause;
			Pause_Panel_Open();
			SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
			break;
		//////////////////////////////////////////////
		//
		//  보스 클리어 이벤트 상태. 스테이지 2000 클리어.
		//
		case	State.BossEvent:
			break;
		//////////////////////////////////////////////
		//
		//  스테이지 클리어 상태.
		//
		case	State.Stage_Clear:
			break;
		//////////////////////////////////////////////
		//
		//  스테이지 패배 상태.
		//
		case	State.Stage_Fail:
			break;
		//////////////////////////////////////////////
		//
		//  일시 정지 상태.
		//
		case	State.Pause:
			//  게임중이 아닐때
			_G._I.Main_Operation	=	false;
			MainPlay_State			=	State.GamePlay;
			Pause_Panel.Dismiss();
			SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
			break;
		}
	}
	
	//  에너미 진지와 가까운 순서대로 정렬 시키는 함수
	void EnemyDistanceOrder()
	{
		for( int i = 0; i < EnemyUnit_MaxCount; i++ )
		{
			EDO[i] = i;
			//  에너미 유닛이 있을때
			if( EnemyUnit[i] != null )
			{	EDO_X[i] = EnemyUnit[i].transform.localPosition.x;	}
			else
			{	EDO_X[i] = 1000.0f;	}
		}
		
		// Selection sort over all slots, ascending by x. Empty slots are parked at 1000 so they
		// sort after every live enemy, and EDO ends up holding slot indices in that order. EDO_X
		// is swapped in step so the comparison keeps reading the current value at each position.
		for( int i = 0; i < EnemyUnit_MaxCount-1; i++ )
		{
			for(int j = i+1; j < EnemyUnit_MaxCount; j++)
			{
				//  첨자 번호 유닛이 , 첨자 두번째 유닛 보다 가깝다
				if( EDO_X[i] > EDO_X[j] )
				{
					//  첨자 번호 유닛과의 거리와 , 첨자 두번째 유닛의 거리를 서로 변경
					float	Temp_EDO_X;
					Temp_EDO_X	=	EDO_X[i];
					EDO_X[i]	=	EDO_X[j];
					EDO_X[j]	=	Temp_EDO_X;
					
					//  첨자 번호 유닛과 , 첨자 두번째 유닛의 번호를 서로 변경
					int		Temp_EDO;
					Temp_EDO	=	EDO[i];
					EDO[i]		=	EDO[j];
					EDO[j]		=	Temp_EDO;
				}
			}
		}
	}
	
	//  플레이어 진지와 가까운 순서대로 정렬 시키는 함수
	void PlayerDistanceOrder()
	{
		for( int i = 0; i < PlayerUnit_MaxCount; i++ )
		{
			PDO[i] = i;
			//  플레이어 유닛이 있을때
			if( PlayerUnit[i] != null )
			{	PDO_X[i] = PlayerUnit[i].transform.localPosition.x;	}
			else
			{	PDO_X[i] = 1000.0f;	}
		}
		
		// Same selection sort but descending by x, so live units with larger x come first. Empty
		// slots are still set to 1000, so here they sort ahead of every live unit. Callers reading
		// PDO must skip null slots themselves.
		for( int i = 0; i < PlayerUnit_MaxCount-1; i++ )
		{
			for(int j = i+1; j < PlayerUnit_MaxCount; j++)
			{
				//  첨자 번호 유닛이 , 첨자 두번째 유닛 보다 가깝다
				if( PDO_X[i] < PDO_X[j] )
				{
					//  첨자 번호 유닛과의 거리와 , 첨자 두번째 유닛의 거리를 서로 변경
					float	Temp_EDO_X;
					Temp_EDO_X	=	PDO_X[i];
					PDO_X[i]	=	PDO_X[j];
					PDO_X[j]	=	Temp_EDO_X;
					
					//  첨자 번호 유닛과 , 첨자 두번째 유닛의 번호를 서로 변경
					int		Temp_EDO;
					Temp_EDO	=	PDO[i];
					PDO[i]		=	PDO[j];
					PDO[j]		=	Temp_EDO;
				}
			}
		}
	}
	
	///////////////////////////////////////////////////////////////////
	//
	//  아라레 이동 함수
	//
	///////////////////////////////////////////////////////////////////
	void Arale_Move_Operation()
	{
		//  아라레의 유닛이 없거나 , 아라레가 웃어 버릴때 , 4층일때 , 스킬 발동시 , 넉백 혹은 스턴 때 이동 못하게 조건
		if(	( PlayerUnit[Arale]	==	null )	||
			( PlayerUnit[Arale].AniKind	==	Unit_Script.AniState.Die	)	||
			( NowStage%20	==	4 )	||
			( PlayerUnit[Arale].AraleSkillCheck	==	true )	||
			( PlayerUnit[Arale].ShockTime		!=	0	)	||
			( PlayerUnit[Arale].KnockBackTime	!=	0	)	||
			( PlayerUnit[Arale].StunTime		!=	0	)	)
		{
			//  아라레 이동 버튼 눌린 이미지 일때 이동 못하게
			if( PlayerUnit[Arale] != null )
			{
				if( PlayerUnit[Arale].AraleSkillCheck == true )
				{
					if( PUP_Left_Button != null )
					{	Left_Button_Img.PlayAnim(0);	}
					if( PUP_Right_Button != null )
					{	Right_Button_Img.PlayAnim(0);	}
				}
			}
			
			return;
		}

		//  아라레 속도 계산
		float	Arale_Speed;
		// AraleData[15] is speed per second, so the step scales with frame time.
		Arale_Speed	=	Time.deltaTime * _G._I.AraleData[15];
		//  아라레 이동 방향
		int	Ans_Kind;
		Ans_Kind	=	0;
		
		// Option_Control 0 means arrow buttons, 1 means screen halves, and 2 means both. With
		// both, the buttons are checked first.
		if( _G._I.Option_Control == 0 )
		{
			//  버튼 조작
			//  왼쪽 방향 버튼
			if( PUP_Left_Button !=	null &&
				PUP_Left_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	1;
				Left_Button_Img.PlayAnim(1);
			}
			//  오른쪽 방향 버튼
			else if( PUP_Right_Button !=	null &&
				PUP_Right_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	2;
				Right_Button_Img.PlayAnim(1);
			}
		}
		else if( _G._I.Option_Control == 1 )
		{
			//  화면 조작
			//  왼쪽 방향 버튼
			if( PUP_ScreenLeft_Button !=	null &&
				PUP_ScreenLeft_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	1;
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
			//  오른쪽 방향 버튼
			else if( PUP_ScreenRight_Button !=	null &&
				PUP_ScreenRight_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	2;
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
		}
		else if( _G._I.Option_Control == 2 )
		{
			//  버튼 조작
			//  왼쪽 방향 버튼
			if( PUP_Left_Button !=	null &&
				PUP_Left_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	1;
				Left_Button_Img.PlayAnim(1);
			}
			//  오른쪽 방향 버튼
			else if( PUP_Right_Button !=	null &&
				PUP_Right_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	2;
				Right_Button_Img.PlayAnim(1);
			}
			//  왼쪽 방향 화면
			else if( PUP_ScreenLeft_Button !=	null &&
				PUP_ScreenLeft_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	1;
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
			//  오른쪽 방향 화면
			else if( PUP_ScreenRight_Button !=	null &&
				PUP_ScreenRight_Button.controlState == UIButton.CONTROL_STATE.PRESSED )
			{
				Ans_Kind	=	2;
				Left_Button_Img.PlayAnim(0);
				Right_Button_Img.PlayAnim(0);
			}
		}
		
		
		//  왼쪽 이동
		if( Ans_Kind	==	1 )
		{
			if( PlayerUnit[Arale].AniKind	!=	Unit_Script.AniState.LeftMove	)
			{
				// The animation and the looping move sound are restarted only when direction
				// changes. The previous loop is stopped first so loops do not stack.
				PlayerUnit[Arale].AniPlay( Unit_Script.AniState.LeftMove );
				
				//  출력중인 이동 사운드 중지
				if( AraleMoveSoundIndex != -1 )
				{	SoundEFF_Script._I.Stop( AraleMoveSoundIndex );		}
				//  이동 사운드 출력
				AraleMoveSoundIndex	= SoundEFF_Script._I.Play( 46, true );
			}
			
			Button_LeftMove_Operation( Arale_Speed );
			Arale_Move_Check	=	true;
		}
		//  오른쪽 이동
		else if( Ans_Kind	==	2 )
		{
			if( PlayerUnit[Arale].AniKind	!=	Unit_Script.AniState.RightMove	)
			{
				PlayerUnit[Arale].AniPlay( Unit_Script.AniState.RightMove );
				
				//  출력중인 이동 사운드 중지
				if( AraleMoveSoundIndex != -1 )
				{	SoundEFF_Script._I.Stop( AraleMoveSoundIndex );		}
				//  이동 사운드 출력
				AraleMoveSoundIndex	= SoundEFF_Script._I.Play( 46, true );
			}
			
			Button_RightMove_Operation( Arale_Speed );
			Arale_Move_Check	=	true;
		}
		//  이동 중단
		else if( Arale_Move_Check == true )
		{
			//  아라레 이동 버튼이 눌리지 않는 상태
			Left_Button_Img.PlayAnim(0);
			Right_Button_Img.PlayAnim(0);
			
			PlayerUnit[Arale].AniPlay( Unit_Script.AniState.Stand );
			Arale_Move_Check	=	false;
			
			//  출력중인 이동 사운드 중지
			if( AraleMoveSoundIndex != -1 )
			{	SoundEFF_Script._I.Stop( AraleMoveSoundIndex );		}
			AraleMoveSoundIndex	=	-1;
		}
		
		//  미니맵 아라레 항시 활성화
		MiniMap_Arale();
	}
	
	///////////////////////////////////////////////////////////////////
	//
	//  아라레 좌측 이동 함수
	//
	///////////////////////////////////////////////////////////////////
	public void Button_LeftMove_Operation( float Arale_Speed )
	{
		//  아라레 이동
		PlayerUnit[Arale].transform.Translate( -Arale_Speed, 0, 0);
		//  아라레 이동 좌클램프 처리
		if( PlayerUnit[Arale].transform.localPosition.x <= -280.0f )
		{
			PlayerUnit[Arale].transform.localPosition	= new Vector3( -280.0f,
																		PlayerUnit[Arale].transform.localPosition.y,
																		PlayerUnit[Arale].transform.localPosition.z);
		}
		//  카메라 이동
		if( PlayerUnit[Arale].transform.localPosition.x <= 100.0f )
		{
			CameraScript.Play_Camera_Translate( new Vector3( -Arale_Speed, 0, 0 ) );
			//  카메라 좌측 클램프 처리
			if( CameraScript.Play_Camera_V3().x <= -150.0f )
			{	CameraScript.Play_Camera_Pos( new Vector3( -150.0f, 0, 0 ) );	}
		}
	}
	
	///////////////////////////////////////////////////////////////////
	//
	//  아라레 우측 이동 함수
	//
	///////////////////////////////////////////////////////////////////
	void Button_RightMove_Operation( float Arale_Speed )
	{
		//  맵 크기가 달라서 이렇게 ㅜㅠ
		int		Map_Size;
		// The endless map's right edge is 35 units shorter. The camera follows once the hero is
		// past -200 and is clamped at 150.
		Map_Size	= 280;
		//  여기 엔들리스  스테이지 -35 추가됨
		if( Endless_Stage_Check == true )
		{	Map_Size	=	235;	}
		
		//  아라레 이동
		PlayerUnit[Arale].transform.Translate( Arale_Speed, 0, 0);
		//  아라레 이동 우클램프 처리
		if( PlayerUnit[Arale].transform.localPosition.x >= Map_Size )
		{
			PlayerUnit[Arale].transform.localPosition	= new Vector3( Map_Size,
																		PlayerUnit[Arale].transform.localPosition.y,
																		PlayerUnit[Arale].transform.localPosition.z);
		}
		//  카메라 이동
		if( PlayerUnit[Arale].transform.localPosition.x >= -200.0f )
		{
			CameraScript.Play_Camera_Translate( new Vector3( Arale_Speed, 0, 0 ) );
			//  카메라 우측 클램프 처리
			if( CameraScript.Play_Camera_V3().x >= 150.0f )
			{	CameraScript.Play_Camera_Pos( new Vector3( 150.0f, 0, 0 ) );	}
		}
	}
	
}
