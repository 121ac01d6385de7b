/*
 * Keeps the player character's play-screen HUD and related counters up to date: a warning banner
 * that beeps twice, an HP dial, a mini-map gauge whose mode decides when reinforcement waves
 * spawn, a timed stop effect with cooldown, a three-tier burning gauge, summon and spell point
 * regeneration, unit cooldowns, experience and level-ups, and end-of-play flags. All methods share
 * fields of this partial class. Each wave trigger sets EnemyMake_WarningTime to 2 and
 * EnemyMake_WarningCount to 0, and Arale_UI_Operation counts that down on later calls. Timers
 * subtract Time.deltaTime, so they advance by the real time between calls. Arale_BurningOperation
 * clamps the gauge and then calls Arale_BurningGaugeSetting to redraw it.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour {

	void Arale_UI_Operation(){
		// The countdown beeps twice. At count 0 it plays sound 7 right away and moves to count 1.
		// At count 1 it plays sound 7 again once the timer is at or below 1. A 2-second warning
		// therefore beeps at the start and again 1 second later.
		if( EnemyMake_WarningTime > 0f ){
			if( EnemyMake_WarningCount == 0 ){
				EnemyMake_WarningCount = 1;
				SoundEFF_Script._I.Play(7);
			}else if( EnemyMake_WarningCount == 1 ){
				if( EnemyMake_WarningTime <= 1f ){
					EnemyMake_WarningCount = 2;
					SoundEFF_Script._I.Play(7);
				}
			}

			EnemyMake_WarningTime -= Time.deltaTime;
			// The timer is clamped to 0 so the outer check stops running, and the banner is hidden
			// here rather than by the trigger code.
			if( EnemyMake_WarningTime <= 0f ){
				EnemyMake_WarningTime = 0f;
				PUP_Warning_Img.renderer.enabled = false;
			}
		}

		// The warning countdown above still runs when the Arale slot is empty; only the HUD and
		// wave logic below are skipped.
		if( PlayerUnit[Arale] == null ){
			return;
		}

		// The dial angle is -90 + NowHP*90/MaxHP degrees: full HP gives 0 and zero HP gives -90.
		// With MaxHP 200 and NowHP 100 the angle is -45.
		PUP_Arale_HP_Img.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, -90 + (PlayerUnit[Arale].NowHP * 90 / PlayerUnit[Arale].MaxHP)));
		

		// In mode 0 the gauge follows the HP of enemy unit 0 and is hidden once BaseDieCheck is
		// set.
		if( MiniMapKind == 0 ){
			if( !BaseDieCheck && EnemyUnit[0] != null ){
				PUP_MiniMap_Gauge_Img.SetSize(55 * EnemyUnit[0].NowHP / EnemyUnit[0].MaxHP, 6);
				// The UV rect keeps the right-hand part of the texture. With a rect width of 100
				// at half HP, Ani_Gauge is 50, so x moves right by 50 and width becomes 50,
				// matching the shrunken sprite.
				float Ani_Gauge = MiniMap_Gauge_Rect.width * EnemyUnit[0].NowHP / EnemyUnit[0].MaxHP;
				PUP_MiniMap_Gauge_Img.SetUVs( new Rect( MiniMap_Gauge_Rect.x + (MiniMap_Gauge_Rect.width - Ani_Gauge), MiniMap_Gauge_Rect.y, Ani_Gauge, MiniMap_Gauge_Rect.height ));

				// With Cheat_Check on, this branch is empty, so the half-HP wave never fires.
				if( _G._I.Cheat_Check ){

				}else if( WarningPointCheck[2] ){
					// Mode 0 has one trigger, at half of enemy 0's MaxHP. Clearing
					// WarningPointCheck[2] makes it fire only once.
					if( EnemyUnit[0].NowHP <= EnemyUnit[0].MaxHP * 0.5f ){
						WarningPointCheck[2] = false;

						PUP_Warning_Img.renderer.enabled = true;
						EnemyMake_WarningTime = 2f;
						EnemyMake_WarningCount = 0;

						// The stage row lists up to five enemy kinds in columns 9, 11, 13, 15 and
						// 17, with 0 meaning none. Each nonzero value v spawns kind 12+v, and the
						// outer loop runs twice, so each listed kind appears two times.
						for( int i = 0 ; i < 2 ; ++i ){
							if( _G._I.StageData[ NowStage, 9 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 9 ] );
							}
							if( _G._I.StageData[ NowStage, 11 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 11 ] );
							}
							if( _G._I.StageData[ NowStage, 13 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 13 ] );
							}
							if( _G._I.StageData[ NowStage, 15 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 15 ] );
							}
							if( _G._I.StageData[ NowStage, 17 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 17 ] );
							}
						}
						// Every live player unit is stunned for 2, which matches the 2-second
						// warning.
						for( int i = 0 ; i < PlayerUnit_MaxCount ; ++i ){
							if( PlayerUnit[i] != null && PlayerUnit[i].NowHP > 0 ){
								PlayerUnit[i].Stun_Setting( 2f );
							}
						}
					}
				}
			}else{
				PUP_MiniMap_Gauge_Img.SetSize(0f, 6);
			}

		}else if( MiniMapKind == 1 ){
			// In mode 1 the gauge shows RandomMode_HPSum against the stage total in column 3.
			PUP_MiniMap_Gauge_Img.SetSize(55 * RandomMode_HPSum / _G._I.StageData[NowStage, 3], 6);
			float Ani_Gauge = MiniMap_Gauge_Rect.width * RandomMode_HPSum / _G._I.StageData[NowStage, 3];
			PUP_MiniMap_Gauge_Img.SetUVs( new Rect( MiniMap_Gauge_Rect.x + (MiniMap_Gauge_Rect.width - Ani_Gauge), MiniMap_Gauge_Rect.y, Ani_Gauge, MiniMap_Gauge_Rect.height ));

			// There are two one-shot thresholds: i=0 fires below 60% of the total and i=1 below
			// 30%. With a total of 1000, waves come below 600 and below 300. A drop past both in
			// one call fires both in that call.
			for( int i = 0 ; i < 2 ; ++i ){
				if( WarningPointCheck[i] ){
					if( RandomMode_HPSum < _G._I.StageData[ NowStage, 3 ] * ( 0.6f - (i*0.3f)) ){
						WarningPointCheck[i] = false;

						PUP_Warning_Img.renderer.enabled = true;
						EnemyMake_WarningTime = 2f;
						EnemyMake_WarningCount = 0;

						for( int k = 0 ; k < 2 ; ++k ){
							if( _G._I.StageData[ NowStage, 9 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 9 ] );
							}
							if( _G._I.StageData[ NowStage, 11 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 11 ] );
							}
							if( _G._I.StageData[ NowStage, 13 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 13 ] );
							}
							if( _G._I.StageData[ NowStage, 15 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 15 ] );
							}
							if( _G._I.StageData[ NowStage, 17 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 17 ] );
							}
						}
						for( int k = 0 ; k < PlayerUnit_MaxCount ; ++k ){
							if( PlayerUnit[k] != null && PlayerUnit[k].NowHP > 0 ){
								PlayerUnit[k].Stun_Setting( 2f );
							}
						}
					}
				}
			}

		}else if( MiniMapKind == 2 ){
			// In mode 2 the end icon tracks PlayerUnit[1]'s x scaled by 24/280, with a floor of
			// -24. An x of 140 puts the icon at 12. If that unit is missing, the icon keeps its
			// last position.
			if( PlayerUnit[1] != null ){
				PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3( PlayerUnit[1].transform.localPosition.x * 24 / 280, 0.5f, -2);
					
				if( PUP_MiniMap_EndIcon_Img[1].transform.localPosition.x < -24f ){
					PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3( -24f, 0.5f, -2);
				}
			}
			// Each wave marker i fires once, when the end icon's x passes that marker's x.
			for( int i = 0 ; i < 2 ; ++i ){
				if( WarningPointCheck[i] ){
					if( PUP_MiniMap_EndIcon_Img[1].transform.localPosition.x > PUP_MiniMap_EnemyWave_Img[i].transform.localPosition.x ){
						WarningPointCheck[i] = false;

						PUP_Warning_Img.renderer.enabled = true;
						EnemyMake_WarningTime = 2f;
						EnemyMake_WarningCount = 0;

						for( int k = 0 ; k < 2 ; ++k ){
							if( _G._I.StageData[ NowStage, 9 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 9 ] );
							}
							if( _G._I.StageData[ NowStage, 11 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 11 ] );
							}
							if( _G._I.StageData[ NowStage, 13 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 13 ] );
							}
							if( _G._I.StageData[ NowStage, 15 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 15 ] );
							}
							if( _G._I.StageData[ NowStage, 17 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.StageData[ NowStage, 17 ] );
							}
						}
						for( int k = 0 ; k < PlayerUnit_MaxCount ; ++k ){
							if( PlayerUnit[k] != null && PlayerUnit[k].NowHP > 0 ){
								PlayerUnit[k].Stun_Setting( 2f );
							}
						}
					}
				}
			}

		}else if( MiniMapKind == 3 ){

			// Endless mode takes the wave's full HP from column 0 and doubles it from the 100th
			// total wave on. The same 60% and 30% thresholds apply to that value.
			int MaxHP = _G._I.EndlessStageData[ Endless_Wave_Count , 0 ];
			if( Endless_Wave_TotalCount >= 100 ){
				MaxHP = _G._I.EndlessStageData[ Endless_Wave_Count , 0 ] * 2;
			}
			
			
			PUP_MiniMap_Gauge_Img.SetSize(55 * Endless_Wave_HPSum / MaxHP, 6);
			float Ani_Gauge = MiniMap_Gauge_Rect.width * Endless_Wave_HPSum / MaxHP;
			PUP_MiniMap_Gauge_Img.SetUVs( new Rect( MiniMap_Gauge_Rect.x + (MiniMap_Gauge_Rect.width - Ani_Gauge), MiniMap_Gauge_Rect.y, Ani_Gauge, MiniMap_Gauge_Rect.height ));

			for( int i = 0 ; i < 2 ; ++i ){
				if( WarningPointCheck[i] ){
					if( Endless_Wave_HPSum < MaxHP * ( 0.6f - (i*0.3f)) ){
						WarningPointCheck[i] = false;

						PUP_Warning_Img.renderer.enabled = true;
						EnemyMake_WarningTime = 2f;
						EnemyMake_WarningCount = 0;

						// Endless waves read their enemy kinds from columns 6, 8, 10, 12 and 14 of
						// the wave row, spawning kind 12+v twice each.
						for( int k = 0 ; k < 2 ; ++k ){
							if( _G._I.EndlessStageData[ Endless_Wave_Count, 6 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.EndlessStageData[ Endless_Wave_Count, 6 ] );
							}
							if( _G._I.EndlessStageData[ Endless_Wave_Count, 8 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.EndlessStageData[ Endless_Wave_Count, 8 ] );
							}
							if( _G._I.EndlessStageData[ Endless_Wave_Count, 10 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.EndlessStageData[ Endless_Wave_Count, 10 ] );
							}
							if( _G._I.EndlessStageData[ Endless_Wave_Count, 12 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.EndlessStageData[ Endless_Wave_Count, 12 ] );
							}
							if( _G._I.EndlessStageData[ Endless_Wave_Count, 14 ] != 0 ){
								Enemy_Unit_Make( 12 + _G._I.EndlessStageData[ Endless_Wave_Count, 14 ] );
							}
						}
						for( int k = 0 ; k < PlayerUnit_MaxCount ; ++k ){
							if( PlayerUnit[k] != null && PlayerUnit[k].NowHP > 0 ){
								PlayerUnit[k].Stun_Setting( 2f );
							}
						}
					}
				}
			}
		}

	}

	void Stop_Effect_Operation(){
		// The whole effect is active only when ability 26 has a grade above 0.
		if( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[26] > 0 ){
			// A cooldown of 0 means the effect is idle or running. Stop_Effect_Time counts down
			// only while it is positive, so with both values at 0 nothing happens until another
			// method sets Stop_Effect_Time.
			if( Stop_Effect_CoolTime == 0f ){
				if( Stop_Effect_Time > 0f ){
					Stop_Effect_Time -= Time.deltaTime;
					if( Stop_Effect_Time <= 0f ){

						Stop_Effect_Check = false;
						Stop_Effect_Time = 0f;
						Stop_Effect_CoolTime = Stop_Effect_CoolTimeMAX;

						// The effect object at Stop_Effect_OJ_Index is flagged for destruction
						// when the active time ends. The index is reset to 0 only after the
						// cooldown.
						Effect_OJ[ Stop_Effect_OJ_Index ].Destroy_Check = true;

						PUP_Arale_Stop_Img.PlayAnim(2);
					}
				}
			}else{
				// When the cooldown runs out, every stop field returns to 0 or false and the
				// button animation returns to frame 0.
				Stop_Effect_CoolTime -= Time.deltaTime;
				if( Stop_Effect_CoolTime <= 0f ){
					Stop_Effect_Check = false;
					Stop_Effect_OJ_Index = 0;
					Stop_Effect_Time = 0f;
					Stop_Effect_CoolTime = 0f;

					PUP_Arale_Stop_Img.PlayAnim(0);
				}
			}
		}
	}
	
	void Arale_Burning_UI_AniOperation(){
		// The alpha ramps between 0 and 1 at 2 per second. XOR on BurningAni_0 flips the direction
		// at each end, so one fade out and back takes 1 second.
		if( BurningAniCheck ){
			if( BurningAni_0 == 0 ){
				BurningAni_1 -= Time.deltaTime * 2f;
				if( BurningAni_1 <= 0f ){
					BurningAni_1 = 0f;
					BurningAni_0 ^= 1;
				}
			}else{
				BurningAni_1 += Time.deltaTime * 2f;
				if( BurningAni_1 >= 1f ){
					BurningAni_1 = 1f;
					BurningAni_0 ^= 1;
				}
			}

			PUP_Arale_Bur_Star_Eff_Img.SetColor( new Color( 1f, 1f, 1f, BurningAni_1 ));
		}
	}

	public void Arale_BurningOperation( int PlusNum ){
		// Input is multiplied by 4, then raised by ability 22's percent, truncated. Input 5 gives
		// 20. A grade of 2 with AbilityData 10 makes PerPlused 0.2, adding 4 for 24.
		PlusNum *= 4;
		
		float PerPlused = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[22] * _G._I.AbilityData[22,3] * 0.01f;
		PlusNum += (int)( PlusNum * (PerPlused) );

		// The cheat replaces the computed gain with a flat 100 before it is added.
		if( _G._I.Cheat_BurningGauge ){
			PlusNum = 100;
		}

		BurningGauge += PlusNum;

		// Ability 25's grade sets the cap: grade 0 caps at 100, grade 1 at 200, and any higher
		// grade at 300.
		if( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[25] == 0 ){
			if( BurningGauge >= 100 ){
				BurningGauge = 100;
			}
		}else if( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[25] == 1 ){
			if( BurningGauge >= 200 ){
				BurningGauge = 200;
			}
		}else{
			if( BurningGauge >= 300 ){
				BurningGauge = 300;
			}
		}

		Arale_BurningGaugeSetting();
	}
	void Arale_BurningGaugeSetting(){
		// Each full 100 lights another dial and star frame, and only the topmost partial dial
		// rotates. Its angle is 90 - (part*90/100), so a gauge of 250 turns dial 2 to 45 and 300
		// sets all three to 0. These branches only turn renderers on and set BurningAniCheck; none
		// turn them off.
		if( BurningGauge == 300 ){
			BurningAniCheck = true;
			PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = true;
			PUP_Arale_Bur_Star_Img.PlayAnim(3);
			PUP_Arale_Bur_Star_Num_Img.renderer.enabled = true;
			PUP_Arale_Bur_Star_Num_Img.PlayAnim(2);
			PUP_Arale_Burning_Img[1].renderer.enabled = true;
			PUP_Arale_Burning_Img[2].renderer.enabled = true;
			PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0));
			PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0));
			PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0));
		}else if( 200 <= BurningGauge ){
			BurningAniCheck = true;
			PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = true;
			PUP_Arale_Bur_Star_Img.PlayAnim(2);
			PUP_Arale_Bur_Star_Num_Img.renderer.enabled = true;
			PUP_Arale_Bur_Star_Num_Img.PlayAnim(1);
			
			PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0));
			PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0));
			PUP_Arale_Burning_Img[1].renderer.enabled = true;
			PUP_Arale_Burning_Img[2].renderer.enabled = true;
			PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90 - ( ( BurningGauge - 200 ) * 90/100) ));
		}else if( 100 <= BurningGauge ){
			BurningAniCheck = true;
			PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = true;
			PUP_Arale_Bur_Star_Img.PlayAnim(1);
			PUP_Arale_Bur_Star_Num_Img.renderer.enabled = true;
			PUP_Arale_Bur_Star_Num_Img.PlayAnim(0);
			PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0));
			PUP_Arale_Burning_Img[1].renderer.enabled = true;
			PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90 - ( ( BurningGauge - 100 ) * 90/100) ));
		}else{
			PUP_Arale_Bur_Star_Img.PlayAnim(0);
			PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90 - (  BurningGauge * 90/100) ));
		}
	}

	void Gauge_Operation(){
		// Nothing regenerates while play is stopped or on stages where NowStage % 20 == 4.
		if( GamePlayStopCheck ){
		}else if( NowStage % 20 == 4 ){
			//Minigame
		}else{
			if( Summon_Point < Summon_Max_Point ){
				oldSummonPoint_Time += Time.deltaTime;
				// Points arrive in ticks every AraleData[14]*0.01 seconds; a value of 50 means one
				// tick every 0.5 s. The timer resets to 0, so any time past the interval is
				// dropped.
				if( oldSummonPoint_Time >= _G._I.AraleData[14] * 0.01f ){
					oldSummonPoint_Time = 0f;

					Summon_Point += _G._I.AraleData[10];
					// The cheat sets the maximum before the bonuses are added; the clamp below
					// then brings the value back to the maximum.
					if( _G._I.Cheat_Check_3 ){
						Summon_Point = Summon_Max_Point;
					}

					//Chipset
					float ChipPer = 0f;
					// Every chip slot holding chip 7 adds its own percent of ItemData[6,1] +
					// ItemData[6,2]*(slot grade + Ability_Chipset_Up). The percents are summed and
					// applied to the base gain, not to each other.
					for( int i = 0 ; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length ; ++i ){
						if( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == 7 ){
							ChipPer += ( _G._I.ItemData[ 6, 1 ] + ( _G._I.ItemData[ 6, 2 ] * ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up ) ) ) * 0.01f;
						}
					}
					Summon_Point += _G._I.AraleData[10] * ChipPer;

					//Ability
					float AbilityPer = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[7] * _G._I.AbilityData[7,3] * 0.01f;
					Summon_Point += _G._I.AraleData[10] * AbilityPer;					
					//===========
					if( Summon_Point > Summon_Max_Point ){
						Summon_Point = Summon_Max_Point;
					}
				}
			}

			// Both values are truncated before dividing, so the 21-pixel bar moves in whole steps:
			// 35 of 100 gives 7.
			PUP_Summon_Point_Img.SetSize( (int)Summon_Point * 21 / (int)Summon_Max_Point, 10 );
			PUP_Summon_Point.Text = "" + (int)Summon_Point;

			if( SpellPoint < MaxSpellPoint ){
				oldSpellPointTime += Time.deltaTime;
				if( oldSpellPointTime >= _G._I.AraleData[14] * 0.01f ){
					oldSpellPointTime = 0f;

					// Spell point regen mirrors summon regen, using base AraleData[13], chip 9
					// with ItemData row 8, and ability 10.
					SpellPoint += _G._I.AraleData[13];
					if( _G._I.Cheat_Check_4 ){
						SpellPoint = MaxSpellPoint;
					}
					
					//Chipset
					float ChipPer = 0f;
					for( int i = 0 ; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length ; ++i ){
						if( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == 9 ){
							ChipPer += ( _G._I.ItemData[ 8, 1 ] + ( _G._I.ItemData[ 8, 2 ] * ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up ) ) ) * 0.01f;
						}
					}
					SpellPoint += _G._I.AraleData[13] * ChipPer;

					//Ability
					float AbilityPer = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[10] * _G._I.AbilityData[10,3] * 0.01f;
					SpellPoint += _G._I.AraleData[13] * AbilityPer;
					//===========

					if( SpellPoint > MaxSpellPoint ){
						SpellPoint = MaxSpellPoint;
					}

					// Skill icons refresh only on a spell tick. An affordable skill shows frame
					// slot-1 and an unaffordable one shows slot-1+12. A slot value of 0 means
					// empty and is skipped.
					for( int i = 0 ; i < PUP_Skill_Button.Length ; ++i ){
						if( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] > 0 ){ 
							if( SpellPoint >= _G._I.SkillData[ _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]-1, 2 ] ){
								PUP_Skill_Img[i].PlayAnim( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]-1 );
							}else{
								PUP_Skill_Img[i].PlayAnim( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i]-1 + 12 );
							}
						}
					}
				}
			}

			PUP_SpellPoint_Img.SetSize( (int)SpellPoint * 21 / (int)MaxSpellPoint, 10 );
			PUP_SpellPoint_Text.Text = "" + (int)SpellPoint;
		}
	}

	void UnitCoolTime_Operation(){
		if( GamePlayStopCheck ){
		}else if( NowStage % 20 == 4 ){
			//Minigame
		}else{
			for( int i = 0 ; i < Unit_CoolTime.Length ; ++i ){
				if( Unit_CoolTime[i] > 0f ){
					Unit_CoolTime[i] -= Time.deltaTime;

					// Ability 11 shortens the unit's base cooldown by its percent.
					float PerPlused = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[11] * _G._I.AbilityData[11,3] * 0.01f;
					float TotalCoolTime = _G._I.UnitData[ i, 1 ] - ( _G._I.UnitData[ i, 1 ] * PerPlused );

					// The bar is full when Unit_CoolTime equals one hundredth of TotalCoolTime.
					// With a base of 500 and no ability the divisor is 5, so 2.5 remaining draws a
					// height of 11.75 out of 23.5.
					PUP_UnitCoolTime_Img[i].SetSize(24f, Unit_CoolTime[i] * 23.5f / (TotalCoolTime * 0.01f));
					float Ani_Gauge = Unit_CoolTime_Rect[i].height * Unit_CoolTime[i] / (TotalCoolTime * 0.01f);
					PUP_UnitCoolTime_Img[i].SetUVs( new Rect( Unit_CoolTime_Rect[i].x , Unit_CoolTime_Rect[i].y + (Unit_CoolTime_Rect[i].height - Ani_Gauge), Unit_CoolTime_Rect[i].width , Ani_Gauge ));

					// On reaching zero the cooldown is clamped, the cover is hidden, and sound 35
					// plays once.
					if( Unit_CoolTime[i] <= 0f ){
						Unit_CoolTime[i] = 0f;

						PUP_UnitCoolTime_Img[i].renderer.enabled = false;

						SoundEFF_Script._I.Play(35);
					}
				}
			}

			for( int i = 0 ; i < PUP_Unit_Button.Length ; ++i ){
				// Only units whose Unit_Lock value is 100 get icon updates. Each unit uses frames
				// 2i and 2i+1, and the odd frame shows when Summon_Point covers the cost in
				// UnitData[i,0].
				if( _G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 100 ){
					if( Summon_Point >= _G._I.UnitData[i,0] ){
						PUP_UnitIcon_Img[i].PlayAnim( 1 + ( i * 2 ) );
					}else{
						//완전불가능
						PUP_UnitIcon_Img[i].PlayAnim( 0 + ( i * 2 ) );
					}
				}
			}
		}
	}

	//=============
	public void Arale_LevelUp_Check( int ExpResult ){
		// Experience is only granted below level 200.
		if( _G._I.SaveData[_G._I.Slot_Index].Char_Level < 200 ){
			
			//Chipset
			float ChipPer = 0f;
			for( int i = 0 ; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length ; ++i ){
				if( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == 1 ){
					ChipPer = ( _G._I.ItemData[ 0, 1 ] + ( _G._I.ItemData[ 0, 2 ] * ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up ) ) ) * 0.01f;
					// Each matching chip slot multiplies the already-raised value, so bonuses
					// compound. Two 10% chips turn 100 into 110 and then 121, with each step
					// truncated.
					ExpResult += (int)( ExpResult * ChipPer );
				}
			}
			//Ability
			ChipPer = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[0] * _G._I.AbilityData[0,3] * 0.01f;
			ExpResult += (int)( ExpResult * ChipPer );
			//===========
			if( Endless_Stage_Check ){
				Endless_Wave_EXPSum += ExpResult;
			}
			
			_G._I.SaveData[_G._I.Slot_Index].Char_EXP += ExpResult;

			// The threshold for the current level is AraleLevelUpData[level-1]. On level-up EXP
			// resets to 0, so the surplus is discarded and at most one level is gained per call.
			if( _G._I.SaveData[_G._I.Slot_Index].Char_EXP >= _G._I.AraleLevelUpData[ _G._I.SaveData[_G._I.Slot_Index].Char_Level-1 ] ){
				_G._I.SaveData[_G._I.Slot_Index].Char_EXP = 0;
				_G._I.SaveData[_G._I.Slot_Index].Char_Level += 1;

				// The skill point gained is capped at MainMenuScript.SkillPointMAX.
				_G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint += 1;
				if( _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint >= MainMenuScript.SkillPointMAX ){
					_G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint = MainMenuScript.SkillPointMAX;
				}
				
				// Achievement 24 is granted once, when this level-up reaches 200.
				if( _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[ 24 ] == 0 ){
					if( _G._I.SaveData[_G._I.Slot_Index].Char_Level == 200 ){
						_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[ 24 ] = 1;
						_G._I.GoogleShowAchievementsCheck( 24 );
					}
				}
				
				// Progress is saved before the unit and the HUD are updated.
				_G._I.FileSave();
				
				PlayerUnit[Arale].Arale_LevelUp_Setting();

				PUP_Arale_Level_Text.Text = "" + _G._I.SaveData[_G._I.Slot_Index].Char_Level;

				//Level UP Effect
				Effect_Make( 7, new Vector3( PlayerUnit[Arale].transform.position.x, PlayerUnit[Arale].transform.position.y, PlayerUnit[Arale].transform.position.z-1f ), PlayerUnit[Arale].transform, 0f, 0f );
			}
		}
	}

	public void PlayEndCheck( int Kind ){
		
		// Every kind, including unlisted ones, restarts DieCheckTime at 1.
		DieCheckTime = 1f;
		
		if( Kind == 0 ){//Arale Die
			AraleDieCheck = true;
		}else if( Kind == 1 ){//Base Die
			BaseDieCheck = true;

			// Losing the base also spawns enemy kind 1001.
			Enemy_Unit_Make( 1001 );

		}else if( Kind == 2 ){//Boss Die
			BossDieCheck = true;
		}
	}	
}
