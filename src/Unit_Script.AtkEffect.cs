/*
 * Runs a unit's per-frame movement and attack-effect visuals. JumpMoveUnitPos_Setting sets the
 * starting heights of a jump-in unit. Senbe_Operation alternates between walking right and
 * pausing, and it reports once when the unit reaches the end line. Atk_EffectAni_Operation reads
 * AniKind and AniIndex as the current body animation and picks effect sprites, sounds and hits by
 * UnitIndex. Atk_AniCheck, Atk_AniTime_0, Atk_AniTime_1 and Atk_AniIndex are shared state: each
 * case uses them as elapsed-time counters, played-once flags or step markers, and clearing
 * Atk_AniCheck ends the effect.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour {

	private void JumpMoveUnitPos_Setting()
	{
		//출현해야되는 유닛이면
		if(JumpMoveUnitCheck)
		{
			// Only Y changes, and X and Z are copied from the current positions. JumpMove needs at
			// least two entries: index 0 is for the image and index 1 is for Distace_Point.
			Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
			Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
		}
	}

	//선베로 붙는 캐릭터일경우
	private void Senbe_Operation()
	{
		//선베 모드이면
		if(SenbeModeCheck == true && Die_Check == false && MainPlayScript.GamePlayStopCheck == false)
		{
			//stopTime이 최대치개 0일경우
			if(SenbeMoveStopTime == 0.0f)
			{
				// A SenbeMoveStopTime of exactly 0 means walk, and a positive value is a pause
				// counted down each frame. The AniKind test starts the walk animation and looping
				// sound 17 only on the change of state, not every frame. The returned sound index
				// is kept so the pause branch can stop that sound.
				if(AniKind != AniState.RightMove)
				{
					AniPlay(AniState.RightMove);
					SenbeSoundIndex = SoundEFF_Script._I.Play(17, true);
				}
			}
			else
			{
				//현재 애니가 서있는 상태가 아닐경우
				if(AniKind != AniState.Stand)
				{
					AniPlay(AniState.Stand);
					// Stops the looping walk sound, using the index stored when the walk began.
					SoundEFF_Script._I.Stop(SenbeSoundIndex);
				}

				//시간만 뺴줌
				SenbeMoveStopTime -= Time.deltaTime;
				// The timer is clamped to exactly 0 because the walk branch tests for equality
				// with 0. For example, 0.05 left with a deltaTime of 0.1 gives -0.05, which is set
				// to 0, so walking resumes on the next frame.
				if(SenbeMoveStopTime <= 0.0f)
				{
					SenbeMoveStopTime = 0.0f;
				}
			}

			// Movement depends on the animation state rather than on the timer, so the unit only
			// moves once RightMove has been started.
			if(AniKind == AniState.RightMove)
			{
				//실제 움직임
				Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);
				//아라레의 위치보다 앞이면
				if(Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos - 30.0f)
				{
					// Local X is held at PlayerUnitEndXPos - 30; with PlayerUnitEndXPos at 500 the
					// unit stops at 470. SenbeEndLineCheck latches so PlayEndCheck(4) runs once,
					// not on every frame the unit stays parked at the line.
					Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos - 30.0f, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
					if(SenbeEndLineCheck == false)
					{
						SenbeEndLineCheck = true;
						MainPlayScript.PlayEndCheck(4);
					}
				}
			}
		}
	}

	//공격 이펙트 애니메이션 조정
	private void Atk_EffectAni_Operation()
	{		
		//죽거나 다른 건에 걸렸을경우
		if(Die_Check == true || KnockBackTime != 0.0f || StunTime != 0.0f)
		{
			// Death, knockback or stun hides every effect renderer this unit owns and resets the
			// attack state, so an interrupted attack leaves no sprite showing. The null checks let
			// unused slots stay empty.
			for(int i = 0 ; i < Atk_Effect.Length ; i++)
			{
				if(Atk_Effect[i] != null)
					Atk_Effect[i].renderer.enabled = false;
			}
			//아라레 스킬의 경우
			for(int i = 0 ; i < AraleSkill_0.Length ; i++)
			{
				if(AraleSkill_0[i] != null)
					AraleSkill_0[i].renderer.enabled = false;
			}
			if(TinBoySkillFlamethrowerEffectImg != null)
				TinBoySkillFlamethrowerEffectImg.renderer.enabled = false;
			if(TinBoy_SmashpunchEffectImg != null)
				TinBoy_SmashpunchEffectImg.renderer.enabled = false;
			if(TinBoyAirshot_LaserPointImg != null)
				TinBoyAirshot_LaserPointImg.renderer.enabled = false;

			//아라레 스킬의 이펙트 이미지
			for(int i = 0 ; i < AraleSkill_2.Length ; i++)
			{
				if(AraleSkill_2[i] != null)
					AraleSkill_2[i].renderer.enabled = false;
			}
			//아라레 스킬의 이펙트 이미지
			for(int i = 0 ; i < AraleSkill_5.Length ; i++)
			{
				if(AraleSkill_5[i] != null)
					AraleSkill_5[i].renderer.enabled = false;
			}

			// With Atk_AniCheck cleared, the else branch returns at once until an attack sets it
			// true again.
			Atk_AniTime_0 = 0.0f;
			Atk_AniTime_1 = 0.0f;
			Atk_AniCheck = false;
			Atk_AniIndex = 0;
			Atk_AniTime_0 = 0.0f;

		}
		//그렇지 않다면
		else
		{
			//공격 모드일때만
			if(Atk_AniCheck == false || Wait_Check)
				return;
		
			// Several unit indices share one case. In many cases Atk_AniTime_0 is a step marker
			// (0, 1, 2…) rather than a time, so a one-shot action tied to a body frame runs once
			// even though that frame lasts several updates.
			switch(UnitIndex)
			{
				case 0:
				{
					// The laser and flamethrower sprites are hidden on every update and are shown
					// again only by the skill that uses them, so changing skills does not leave
					// the other one visible. Unit 0 must have both assigned.
					TinBoyAirshot_LaserPointImg.renderer.enabled = false;
					TinBoySkillFlamethrowerEffectImg.renderer.enabled = false;
					//아라레 스킬 일경우
					if(AraleSkillCheck == true)
					{
						switch(AniKind)
						{
							//잭 스킬본
							case AniState.JACK_SP_1:
							{
								// All three layers are hidden first, then only the layer matching
								// AniIndex 0, 1 or 2 is shown; AniIndex 3 or higher shows none.
								// Atk_AniTime_0 acts as a played-once flag for sound 52.
								for(int i = 0 ; i < AraleSkill_0.Length ; i++)
								{
									AraleSkill_0[i].renderer.enabled = false;
								}
								//처음일때는 기본 그냥땅
								if(AniIndex == 0)
								{
									AraleSkill_0[0].renderer.enabled = true;
								}
								//스팔때는 그냥 이펙이 올라옴
								else if(AniIndex == 1)
								{
									AraleSkill_0[1].renderer.enabled = true;
								}
								//땅땅때는 땅이 붉어짐
								else if(AniIndex == 2)
								{
									AraleSkill_0[2].renderer.enabled = true;
								}
								
								if(Atk_AniTime_0 == 0.0f)
								{
									Atk_AniTime_0 = 1.0f;
									SoundEFF_Script._I.Play(52);
								}
								
								break;
							}
							//아라레 스킬 일경우
							case AniState.Arale_SP_Flamethrower:
							{
								TinBoySkillFlamethrowerEffectImg.renderer.enabled = true;
								// Body frames 0–3 map to themselves and frames 4–7 wrap to 0–3.
								// For example, AniIndex 5 plays flamethrower frame 1.
								int ImgIndex = ((AniIndex > 3) ? (AniIndex - 4) : AniIndex);
								TinBoySkillFlamethrowerEffectImg.PlayAnim(ImgIndex);
								break;
							}
							case AniState.Arale_SP_Smashpunch:
							{
								// The sprite is visible only for body frames 1 through 5, which
								// play effect frames 0 through 4.
								TinBoy_SmashpunchEffectImg.renderer.enabled = false;
								if(0 < AniIndex && 6 > AniIndex)
								{
									TinBoy_SmashpunchEffectImg.renderer.enabled = true;
									TinBoy_SmashpunchEffectImg.PlayAnim(AniIndex - 1);
								}
								break;
							}
							case AniState.Arale_SP_Airshot:
							{
								TinBoyAirshot_LaserPointImg.renderer.enabled = true;
								// Alternates between effect frames 0 and 1 with the parity of the
								// body frame.
								TinBoyAirshot_LaserPointImg.PlayAnim((AniIndex) % 2);

								break;
							}
							case AniState.Arale_SP_Cannonshooting:
							{
								// Sound 51 plays once per skill use, flagged by Atk_AniTime_0.
								if(Atk_AniTime_0 == 0.0f)
								{
									SoundEFF_Script._I.Play(51);
									Atk_AniTime_0 = 1.0f;
								}

								// The start point is captured on frame 0, 60 ahead and 2 up from
								// the unit. Every shell position is offset from this fixed point,
								// not from where the unit is now.
								if(AniIndex == 0)
								{
									CannonShootingStartXpos = Unit_Transform.position.x + 60.0f;
									CannonShootingStartYpos = Unit_Transform.position.y + 2.0f;
								}

								// A shell fires only on even animation frames, and each one lands
								// further along. For example, frame 4 lands at start + 68 and
								// frame 6 at start + 102. Atk_AniTime_1 holds the last frame
								// fired plus one, so a frame that lasts several updates fires once.
								if(AniIndex % 2 == 0 && Atk_AniTime_1 != AniIndex + 1)
								{
									Atk_AniTime_1 = AniIndex + 1;
									float Xpos = CannonShootingStartXpos + AniIndex * 17.0f;
									MainPlayScript.Effect_Make(0, new Vector3(Xpos, CannonShootingStartYpos, Unit_Transform.position.z), null, 0, 0);

									// The hit test compares X only. A living enemy whose
									// Distace_Point lies within 46 of the landing X, and whose
									// Hide_Count is not 1, takes damage. Every enemy in range is
									// hit by the same shell.
									for(int i = 0 ; i < MainPlayScript.EnemyUnit_MaxCount ; i++)
									{
										//적유닛일경우
										if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
										{
											//대포 쏘는 지점과 적유닛이 가까우면
											if(Vector2.Distance(new Vector2(MainPlayScript.EnemyUnit[i].Distace_Point.position.x,
											                                0),new Vector2(Xpos,
											                                             0)
											                    ) <= 46.0f
											   &&
											   MainPlayScript.EnemyUnit[i].Hide_Count != 1
											   )
											{	
												//계산된 대미지
												int Damage_Result = _G._I.SkillData[AraleSkill_Index, 0] + _G._I.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade - MainPlayScript.EnemyUnit[i].Def_Result;
									
												// Integer division truncates the damage. For
												// example, with a base of 100, a per-grade value of
												// 20, AraleSkill_Grade 3 and Def_Result 40, the sum
												// is 100 + 60 - 40 = 120, and dividing by 8 gives
												// 15.
												Damage_Result /= 8;												
												
												MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Damage_Result);
												
												// Hit effect 32 is parented to the enemy and placed
												// 3 nearer on Z. Base units get no such effect.
												if(!MainPlayScript.EnemyUnit[i].BaseUnitCheck)
													MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[i].transform.position.x, MainPlayScript.EnemyUnit[i].transform.position.y, MainPlayScript.EnemyUnit[i].transform.position.z - 3.0f), MainPlayScript.EnemyUnit[i].transform, 0, 0);
												
												// Checked after the damage, so each enemy this shell
												// kills triggers Arale_BurningOperation(1) once.
												if(MainPlayScript.EnemyUnit[i].Die_Check)
												{
													MainPlayScript.Arale_BurningOperation(1);
								
												}
											}
										}
									}
								}
							
								break;
							}
							//아라레 스킬7번
							case AniState.Arale_SP_8:
							{
								// Same layered pattern as JACK_SP_1, applied to AraleSkill_2, with
								// the same played-once sound 52.
								for(int i = 0 ; i < AraleSkill_2.Length ; i++)
								{
									AraleSkill_2[i].renderer.enabled = false;
								}
								//처음일때는 기본 그냥땅
								if(AniIndex == 0)
								{
									AraleSkill_2[0].renderer.enabled = true;
								}
								//스팔때는 그냥 이펙이 올라옴
								else if(AniIndex == 1)
								{
									AraleSkill_2[1].renderer.enabled = true;
								}
								//땅땅때는 땅이 붉어짐
								else if(AniIndex == 2)
								{
									AraleSkill_2[2].renderer.enabled = true;
								}
								if(Atk_AniTime_0 == 0.0f)
								{
									Atk_AniTime_0 = 1.0f;
									SoundEFF_Script._I.Play(52);
								}
								break;
							}
							//아라레 캐논 시작
							case AniState.JACK_SP_CANNON:
							{
								// All layers are hidden on each update and then shown by frame.
								// Frames 3–7 show layers 0 and 3, frame 8 shows layer 1 and frame
								// 9 shows layer 2; other frames show none. AraleSkill_5 needs at
								// least four entries.
								for(int i = 0 ; i < AraleSkill_5.Length ; i++)
								{
									AraleSkill_5[i].renderer.enabled = false;
								}
								if(Atk_AniTime_0 == 0.0f)
								{
									Atk_AniTime_0 = 1.0f;
									SoundEFF_Script._I.Play(59);
								}

								//날아가는 캐논
								if(AniIndex >= 3 && AniIndex <= 7)
								{
									AraleSkill_5[0].renderer.enabled = true;
									AraleSkill_5[3].renderer.enabled = true;
								}
								//터지는 순간
								else if(AniIndex == 8)
								{
									AraleSkill_5[1].renderer.enabled = true;									
								}
								//위험한 이펙트
								else if(AniIndex == 9)
								{
									AraleSkill_5[2].renderer.enabled = true;
								}
								//맵 전체에 캐논 마크 지우기
								else if(AniIndex == 11)
								{
									// On frame 11 the PlayMapBG_Button object is deactivated.
									MainPlayScript.PlayMapBG_Button.gameObject.SetActive(false);	
								}
								break;
							}
						}
					}
					break;
				}
				// The effect frame advances every 0.1 s. A normal attack has one effect frame and
				// ends after 0.1 s. A special attack steps through frames 0–5 and ends when the
				// index reaches 6, about 0.6 s in.
				case 2:
				{
					//공격일때
					if(AniKind == AniState.Attack)
					{
						Atk_Effect[0].renderer.enabled = true;
						Atk_Effect[0].PlayAnim(Atk_AniIndex);
						
						Atk_AniTime_0 += Time.deltaTime;
						if(Atk_AniTime_0 >= 0.1f)
						{
							Atk_AniTime_0 = 0.0f;
												
							// The pre-increment means the first 0.1 s tick already reaches 1,
							// which ends a normal attack.
							if(++Atk_AniIndex >= 1)
							{
								Atk_AniCheck = false;
								Atk_AniIndex = 0;
								Atk_AniTime_0 = 0.0f;
								Atk_Effect[0].renderer.enabled = false;
							}
						}
					}
					//스페셜 공격일때
					else if(AniKind == AniState.SpecialAttack)
					{
						Atk_Effect[0].renderer.enabled = true;
						Atk_Effect[0].PlayAnim(Atk_AniIndex);
						
						Atk_AniTime_0 += Time.deltaTime;
						if(Atk_AniTime_0 >= 0.1f)
						{
							Atk_AniTime_0 = 0.0f;
												
							if(++Atk_AniIndex >= 6)
							{
								Atk_AniCheck = false;
								Atk_AniIndex = 0;
								Atk_AniTime_0 = 0.0f;
								Atk_Effect[0].renderer.enabled = false;
							}
						}
					}

					break;
				}
				case 8:
				{
					// The step marker forces the moves into the order frame 1, 2, 3. The image
					// rises 6 twice while Distace_Point drops 6 twice, then both move 12 back, a
					// net change of zero. If a frame is skipped, the later steps are not reached.
					// Sound 29 plays on the first step.
					if(AniKind == AniState.SpecialAttack)
					{
						//공격하기 전
						if(AniIndex == 1)
						{
							if(Atk_AniTime_0 == 0.0f)
							{
								Atk_AniTime_0 = 1.0f;
								Unit_Img.transform.localPosition = new Vector3(Unit_Img.transform.localPosition.x,
								                                               Unit_Img.transform.localPosition.y + 6.0f,
								                                               Unit_Img.transform.localPosition.z);
								
								Distace_Point.position = new Vector3(Distace_Point.position.x,
								                                                   Distace_Point.position.y - 6.0f,
								                                                   Distace_Point.position.z);
								SoundEFF_Script._I.Play(29);

							}
						}
						else if(AniIndex == 2)
						{
							if(Atk_AniTime_0 == 1.0f)
							{
								Atk_AniTime_0 = 2.0f;
								Unit_Img.transform.localPosition = new Vector3(Unit_Img.transform.localPosition.x,
								                                               Unit_Img.transform.localPosition.y + 6.0f,
								                                               Unit_Img.transform.localPosition.z);
								
								Distace_Point.position = new Vector3(Distace_Point.position.x,
								                                                   Distace_Point.position.y - 6.0f,
								                                                   Distace_Point.position.z);
							}
						}
						else if(AniIndex == 3)
						{
							if(Atk_AniTime_0 == 2.0f)
							{
								Atk_AniTime_0 = 3.0f;
								Unit_Img.transform.localPosition = new Vector3(Unit_Img.transform.localPosition.x,
								                                               Unit_Img.transform.localPosition.y - 12.0f,
								                                               Unit_Img.transform.localPosition.z);
								
								Distace_Point.position = new Vector3(Distace_Point.position.x,
								                                                   Distace_Point.position.y + 12.0f,
								                                                   Distace_Point.position.z);
							}
						}	
					}

					break;
				}
				// All four sprites are shown, and Atk_AniIndex toggles between 0 and 1 every 0.1
				// s. A normal attack plays frames 0/1 and a special attack plays frames 2/3.
				// Atk_AniTime_1 measures the whole effect, which ends at 0.5 s.
				case 10:
				{
					Atk_Effect[0].renderer.enabled = true;
					Atk_Effect[1].renderer.enabled = true;
					Atk_Effect[2].renderer.enabled = true;
					Atk_Effect[3].renderer.enabled = true;
					
					Atk_AniTime_0 += Time.deltaTime;
					if(Atk_AniTime_0 >= 0.1f)
					{
						Atk_AniTime_0 = 0.0f;
						Atk_AniIndex = (1 - Atk_AniIndex);						
					}
					
					//그냥 공격
					if(AniKind == AniState.Attack)
					{
						Atk_Effect[0].PlayAnim(Atk_AniIndex);
						Atk_Effect[1].PlayAnim(Atk_AniIndex);
						Atk_Effect[2].PlayAnim(Atk_AniIndex);
						Atk_Effect[3].PlayAnim(Atk_AniIndex);
					}
					//스페셜 공격
					else if(AniKind == AniState.SpecialAttack)
					{
						Atk_Effect[0].PlayAnim(2 + Atk_AniIndex);
						Atk_Effect[1].PlayAnim(2 + Atk_AniIndex);
						Atk_Effect[2].PlayAnim(2 + Atk_AniIndex);
						Atk_Effect[3].PlayAnim(2 + Atk_AniIndex);
					}

					// Atk_AniTime_1 is exactly 0 only on the first update since its last reset, so
					// sound 39 plays once per attack.
					if(Atk_AniTime_1 == 0.0f)
					{
						SoundEFF_Script._I.Play(39);
					}
					
					Atk_AniTime_1 += Time.deltaTime;
					if(Atk_AniTime_1 >= 0.5f)
					{
						Atk_AniTime_0 = 0.0f;
						Atk_AniTime_1 = 0.0f;
						Atk_AniCheck = false;
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0.0f;
						Atk_Effect[0].renderer.enabled = false;
						Atk_Effect[1].renderer.enabled = false;
						Atk_Effect[2].renderer.enabled = false;
						Atk_Effect[3].renderer.enabled = false;
					}
					break;
				}
				// A fade-out. Alpha is 1 - 3t, so it is 0.7 at 0.1 s. The sprite is hidden once
				// 0.3 s have passed, while alpha is still just above 0.1.
				case 29:
				case 18:
				case 23:
				{
					if(Atk_AniTime_0 == 0.0f)
					{
						Atk_Effect[0].renderer.enabled = true;
						Atk_Effect[0].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					}
					Atk_Effect[0].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f - (Atk_AniTime_0 * 3.0f)));
					
					Atk_AniTime_0 += Time.deltaTime;
					if(Atk_AniTime_0 >= 0.3f)
					{
						Atk_AniCheck = false;
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0.0f;
						Atk_Effect[0].renderer.enabled = false;
					}
					break;
				}
				// The sprite is shown on body frames 1 and 2 and is cleared on frame 3. Frame 0
				// leaves it as it is.
				case 30:
				case 59:
				case 39:
				{
					if(AniIndex == 1 || AniIndex == 2)
					{
						Atk_Effect[0].renderer.enabled = true;
					}
					else if(AniIndex == 3)
					{
						Atk_AniCheck = false;
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0.0f;
						Atk_Effect[0].renderer.enabled = false;
					}
					break;
				}
				// The same fade as the 29/18/23 case at twice the rate: alpha drops 6 per second
				// and the sprite hides after 0.2 s.
				case 87:
				case 97:
				case 31:
				{
					if(Atk_AniTime_0 == 0.0f)
					{
						Atk_Effect[0].renderer.enabled = true;
						Atk_Effect[0].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					}
					Atk_Effect[0].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f - (Atk_AniTime_0 * 6.0f)));
					
					Atk_AniTime_0 += Time.deltaTime;
					if(Atk_AniTime_0 >= 0.2f)
					{
						Atk_AniCheck = false;
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0.0f;
						Atk_Effect[0].renderer.enabled = false;
					}
					break;
				}
				case 88:
				case 98:
				case 43:
				{
					Atk_Effect[0].renderer.enabled = true;
					Atk_Effect[1].renderer.enabled = true;
					Unit_Img.renderer.enabled = false;
					Distace_Point.renderer.enabled = false;
					// The unit's own sprites are hidden while two effect sprites stand in for it.
					// Body frames 0–5 each apply one offset, guarded by step markers 1–6. X moves
					// -40, -20, 0, 0, +30, +30 and the main sprite's Y moves -10, -5, -0.2, +0.2,
					// +7.5, +7.5, so both sprites end where they started.
					if(AniIndex == 0)
					{
						if(Atk_AniTime_0 == 0.0f)
						{
							Atk_AniTime_0 = 1.0f;
							Atk_Effect[0].PlayAnim(0);
							
							Atk_Effect[0].transform.localPosition = new Vector3(Atk_Effect[0].transform.localPosition.x - 40.0f,
							                                                    Atk_Effect[0].transform.localPosition.y - 10.0f,
							                                                    Atk_Effect[0].transform.localPosition.z);
							
							Atk_Effect[1].transform.localPosition = new Vector3(Atk_Effect[1].transform.localPosition.x - 40.0f,
							                                                    Atk_Effect[1].transform.localPosition.y,
							                                                    Atk_Effect[1].transform.localPosition.z);
							SoundEFF_Script._I.PlayBGM(25);
						}
					}
					else if(AniIndex == 1)
					{
						if(Atk_AniTime_0 == 1.0f)
						{
							Atk_AniTime_0 = 2.0f;
							Atk_Effect[0].PlayAnim(0);
							
							Atk_Effect[0].transform.localPosition = new Vector3(Atk_Effect[0].transform.localPosition.x - 20.0f,
							                                                    Atk_Effect[0].transform.localPosition.y - 5.0f,
							                                                    Atk_Effect[0].transform.localPosition.z);
							
							Atk_Effect[1].transform.localPosition = new Vector3(Atk_Effect[1].transform.localPosition.x - 20.0f,
							                                                    Atk_Effect[1].transform.localPosition.y,
							                                                    Atk_Effect[1].transform.localPosition.z);
						}
					}
					else if(AniIndex == 2)
					{
						if(Atk_AniTime_0 == 2.0f)
						{
							Atk_AniTime_0 = 3.0f;
							Atk_Effect[0].PlayAnim(1);
							
							Atk_Effect[0].transform.localPosition = new Vector3(Atk_Effect[0].transform.localPosition.x,
							                                                       Atk_Effect[0].transform.localPosition.y - 0.2f,
							                                                      Atk_Effect[0].transform.localPosition.z);
							
							Atk_Effect[1].transform.localPosition = new Vector3(Atk_Effect[1].transform.localPosition.x,
							                                                       Atk_Effect[1].transform.localPosition.y - 0.2f,
							                                                      Atk_Effect[1].transform.localPosition.z);
						}
					}
					else if(AniIndex == 3)
					{
						if(Atk_AniTime_0 == 3.0f)
						{
							Atk_AniTime_0 = 4.0f;
							Atk_Effect[0].PlayAnim(1);
							
							Atk_Effect[0].transform.localPosition = new Vector3(Atk_Effect[0].transform.localPosition.x,
							                                                    Atk_Effect[0].transform.localPosition.y + 0.2f,
							                                                    Atk_Effect[0].transform.localPosition.z);
							
							Atk_Effect[1].transform.localPosition = new Vector3(Atk_Effect[1].transform.localPosition.x,
							                                                    Atk_Effect[1].transform.localPosition.y + 0.2f,
							                                                    Atk_Effect[1].transform.localPosition.z);
						}
					}
					else if(AniIndex == 4)
					{
						if(Atk_AniTime_0 == 4.0f)
						{
							Atk_AniTime_0 = 5.0f;
							Atk_Effect[0].PlayAnim(2);
							
							Atk_Effect[0].transform.localPosition = new Vector3(Atk_Effect[0].transform.localPosition.x + 30.0f,
							                                                    Atk_Effect[0].transform.localPosition.y + 7.5f,
							                                                    Atk_Effect[0].transform.localPosition.z);
							
							Atk_Effect[1].transform.localPosition = new Vector3(Atk_Effect[1].transform.localPosition.x + 30.0f,
							                                                    Atk_Effect[1].transform.localPosition.y,
							                                                    Atk_Effect[1].transform.localPosition.z);
						}
					}
					else if(AniIndex == 5)
					{
						if(Atk_AniTime_0 == 5.0f)
						{
							Atk_AniTime_0 = 6.0f;
							Atk_Effect[0].PlayAnim(2);
							
							Atk_Effect[0].transform.localPosition = new Vector3(Atk_Effect[0].transform.localPosition.x + 30.0f,
							                                                    Atk_Effect[0].transform.localPosition.y + 7.5f,
							                                                    Atk_Effect[0].transform.localPosition.z);
							
							Atk_Effect[1].transform.localPosition = new Vector3(Atk_Effect[1].transform.localPosition.x + 30.0f,
							                                                    Atk_Effect[1].transform.localPosition.y,
							                                                    Atk_Effect[1].transform.localPosition.z);
						}
					}
					//마지막 애니메이션
					if(AniIndex == 6)
					{
						// Frame 6 ends the effect and shows the unit again. The offsets are undone
						// only if every step before it ran.
						Atk_AniCheck = false;
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0.0f;
						Atk_Effect[0].renderer.enabled = false;
						Atk_Effect[1].renderer.enabled = false;
						Unit_Img.renderer.enabled = true;
						Distace_Point.renderer.enabled = true;
					}
					break;
				}
				// The effect appears from body frame 2, and its frame advances every 0.15 s. Alpha
				// is 1 - 0.1 × frame, so frame 3 is at 0.7. Sound 21 plays once, flagged by
				// Atk_AniTime_1. The effect ends when the index reaches 6, about 0.9 s in.
				case 89:
				case 99:
				case 58:
				{
					if(AniIndex == 2)
					{
						Atk_Effect[0].renderer.enabled = true;
						Atk_Effect[0].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					}
					Atk_Effect[0].PlayAnim(Atk_AniIndex);
					Atk_Effect[0].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f - (Atk_AniIndex * 0.1f)));
					
					if(Atk_AniTime_1 == 0.0f)
					{
						Atk_AniTime_1 = 1.0f;
						SoundEFF_Script._I.Play(21);
					}

					Atk_AniTime_0 += Time.deltaTime;
					if(Atk_AniTime_0 >= 0.15f)
					{
						Atk_AniTime_0 = 0.0f;
						if(++Atk_AniIndex >= 6)
						{
							Atk_AniCheck = false;
							Atk_AniIndex = 0;
							Atk_AniTime_0 = 0.0f;
							Atk_Effect[0].renderer.enabled = false;
						}
					}
					break;
				}
				// A shake. Even body frames move the image 0.2 right and odd frames move it 0.2
				// left. The move is applied on every update while a frame lasts, not once per
				// frame.
				case 70:
				case 78:
				case 82:
				{
					//돌진하기 전 애니메이션일경우
					if(AniIndex == 0 || AniIndex == 2 || AniIndex == 4)
					{
						Unit_Img.transform.localPosition = new Vector3(Unit_Img.transform.localPosition.x + 0.2f, 
						                                               Unit_Img.transform.localPosition.y, 
						                                               Unit_Img.transform.localPosition.z);
					}
					else if(AniIndex == 1 || AniIndex == 3 || AniIndex == 5)
					{
						Unit_Img.transform.localPosition = new Vector3(Unit_Img.transform.localPosition.x - 0.2f, 
						                                               Unit_Img.transform.localPosition.y, 
						                                               Unit_Img.transform.localPosition.z);
					}

					break;
				}
				// One sprite toggles between frames 0 and 1 every 0.1 s. PlayBGM(22) is called on
				// the first update, and the effect ends at 0.5 s of total time.
				case 76:
				case 84:
				case 90:
				case 100:
				{
					Atk_Effect[0].renderer.enabled = true;
					
					Atk_AniTime_0 += Time.deltaTime;
					if(Atk_AniTime_0 >= 0.1f)
					{
						Atk_AniTime_0 = 0.0f;
						Atk_AniIndex = (1 - Atk_AniIndex);
					}
					

					if(Atk_AniTime_1 == 0.0f)
					{
						SoundEFF_Script._I.PlayBGM(22);
					}

					//애니메이션 플레이
					Atk_Effect[0].PlayAnim(Atk_AniIndex);
					
					Atk_AniTime_1 += Time.deltaTime;
					if(Atk_AniTime_1 >= 0.5f)
					{
						Atk_AniTime_0 = 0.0f;
						Atk_AniTime_1 = 0.0f;
						Atk_AniCheck = false;
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0.0f;
						Atk_Effect[0].renderer.enabled = false;
					}
					break;
				}
				// The effect frame is half the body frame, truncated, so body frame 5 shows effect
				// frame 2. Outside a normal attack the sprite stays hidden.
				case 101:
				{
					Atk_Effect[0].renderer.enabled = false;
					
					if(AniKind == AniState.Attack)
					{
						int Index = AniIndex / 2;
						Atk_Effect[0].PlayAnim(Index);
						Atk_Effect[0].renderer.enabled = true;
					}

					break;
				}
				// Same mapping as case 101: AniIndex / 2 picks the effect frame, and only during a
				// normal attack.
				case 85:
				case 91:
				{
					Atk_Effect[0].renderer.enabled = false;
					
					if(AniKind == AniState.Attack)
					{
						int Index = AniIndex / 2;
						Atk_Effect[0].PlayAnim(Index);
						Atk_Effect[0].renderer.enabled = true;
					}

					break;
				}
				// All three sprites are switched on at body frame 0, but only sprite 0 animates,
				// toggling between frames 0 and 1 every 0.1 s. PlayBGM(24) runs once, flagged by
				// Atk_AniTime_1.
				case 92:
				case 102:
				{
					if(AniIndex == 0)
					{
						Atk_Effect[0].renderer.enabled = true;
						Atk_Effect[1].renderer.enabled = true;
						Atk_Effect[2].renderer.enabled = true;
					}
					
					Atk_AniTime_0 += Time.deltaTime;
					if(Atk_AniTime_0 >= 0.1f)
					{
						Atk_AniTime_0 = 0.0f;
						Atk_AniIndex = 1 - Atk_AniIndex;
					}
					
					Atk_Effect[0].PlayAnim(Atk_AniIndex);

					if(Atk_AniTime_1 == 0.0f)
					{
						Atk_AniTime_1 = 1.0f;
						SoundEFF_Script._I.PlayBGM(24);
					}
					
					// Body frame 9 ends the effect, resets both timers and hides all three
					// sprites, so Atk_Effect needs at least three entries.
					if(AniIndex == 9)
					{
						Atk_AniTime_0 = 0.0f;
						Atk_AniTime_1 = 0.0f;
						Atk_AniCheck = false;
						Atk_AniIndex = 0;
						Atk_AniTime_0 = 0.0f;
						
						for(int i = 0 ; i < 3 ; i++)
						{
							Atk_Effect[i].renderer.enabled = false;
						}
					}
					break;
				}
			}
		}
	}
}
