/*
 * Decides, once per call, what a Unit_Script does this frame: start an attack, hold in place, or
 * walk, by scanning the shared MainPlayScript unit tables for a target along the x axis.
 * Player-side units (UnitIndex 0 to 12) look to their right at EnemyUnit, and the remaining
 * enemy-side units look to their left at PlayerUnit. Candidates are visited in the order held in
 * EDO or PDO, and the first one in range wins. An accepted attack sets Atk_Check and Atk_Index,
 * and the method then does nothing until Atk_Check is cleared. A cooldown held in Atk_Now_delay
 * can also pause the scan.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour {

	void Atk_Distance_Operation () {
		// Atk_Now_delay only counts down when none of these flags is set, so the cooldown is
		// frozen while attacking, dead or in SenbeModeCheck.
		if(Atk_Check || Die_Check || SenbeModeCheck) {
			return;
		}else {
			if(Atk_Now_delay > 0) {
				// The frame in which the delay reaches zero still returns, so scanning resumes on
				// the following call.
				Atk_Now_delay -= Time.deltaTime;
				if(Atk_Now_delay <= 0) {
					Atk_Now_delay = 0;
				}
				return;
			}
		}

		// Reached only after the cooldown has run out, so a stun holds the unit without touching
		// its delay.
		if(StunTime > 0) {
			return;
		}

		// Unit 0 never moves here. Unless Arale_Move_Check or AraleSkillCheck is set, it either
		// attacks the first valid enemy or plays Stand, and it always returns before the general
		// branches.
		if(UnitIndex == 0) {
			if(!MainPlayScript.Arale_Move_Check && !AraleSkillCheck) {
				for(int arr = 0;arr < MainPlayScript.EnemyUnit_MaxCount;arr++) {
					int Index = MainPlayScript.EDO[arr];
					if(MainPlayScript.EnemyUnit[Index] != null) {
						if(!MainPlayScript.EnemyUnit[Index].BaseUnitDieCheck) {
							float this_Distace_Point = Distace_Point.position.x;//해당유닛의 데스폰 포인트
							float other_Distace_Point = MainPlayScript.EnemyUnit[Index].Distace_Point.position.x;
							if(this_Distace_Point < other_Distace_Point) {
								// With both y values at 0, this distance is just other minus this.
								// For example, 13.5 minus 10 gives 3.5, which is accepted when
								// Atk_Distacne is at least 3.5.
								float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
								// Enemies with Hide_Count of 1 are skipped, so the scan moves on
								// to the next one in EDO order.
								if(Dis <= Atk_Distacne && MainPlayScript.EnemyUnit[Index].NowHP > 0 && MainPlayScript.EnemyUnit[Index].Hide_Count != 1) {
									if (AniKind != AniState.Attack) {
										AniPlay (AniState.Attack);
									}
									Atk_Check = true;
									Atk_Operation_Check = false;//기본 유닛은 딜레이를 넣지 않음.
									Atk_Index = Index;
									break;
								}
							}
						}
					}
				}
				if(!Atk_Check) {
					if(AniKind != AniState.Stand) {
						AniPlay (AniState.Stand);
					}
				}
			}
			return;
		}

		// Catches UnitIndex 1 to 12, and also any negative index, since unit 0 has already
		// returned.
		if(UnitIndex <= 12) {
			// Unit 3 never sets Atk_Check. When an enemy is in range it holds in Stand and
			// restarts its own cooldown from Atk_delay, so it rescans only after that delay runs
			// out.
			if(UnitIndex == 3){
				Wait_Check = false;
				for(int arr = 0;arr < MainPlayScript.EnemyUnit_MaxCount;arr++) {
					int Index = MainPlayScript.EDO[arr];
					if(MainPlayScript.EnemyUnit[Index] != null) {
						if(!MainPlayScript.EnemyUnit[Index].BaseUnitDieCheck) {
							float this_Distace_Point = Distace_Point.position.x;//해당유닛의 데스폰 포인트
							float other_Distace_Point = MainPlayScript.EnemyUnit[Index].Distace_Point.position.x;
							if(this_Distace_Point < other_Distace_Point) {
								float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
								if(Dis <= Atk_Distacne && MainPlayScript.EnemyUnit[Index].NowHP > 0) {
									// Random.Range(0,100) yields 0 to 99, so the first test passes
									// SkillCheckResult percent of the time. For example, with 30
									// the rolls 0 to 29 pass.
									if(AuroraCheck && Random.Range(0,100) < 
									   100 * (SkillCheckResult * 0.01f) && 
									   Random.Range(0,100) < _G._I.UnitData[UnitIndex-1,22]) {
										if (_G._I.UnitData[UnitIndex-1,21] == 5) {
											// Heals by a percentage of MaxHP, then caps at MaxHP.
											// For example, MaxHP 200 with column 23 equal to 10
											// adds 20.
											NowHP += (int)(MaxHP * (_G._I.UnitData[UnitIndex-1,23] * 0.01f));
											if(NowHP >= MaxHP) {
												NowHP = MaxHP;
											}
											SoundEFF_Script._I.Play(30);
										}
									}
									Wait_Check = true;
									Atk_Now_delay = Atk_delay;
									if (AniKind != AniState.Stand) {
										AniPlay (AniState.Stand);
									}
									break;
								}
							}
						}
					}
				}
			}else if(UnitIndex == 4) {
				// Unit 4 targets wounded allies rather than enemies, iterating PlayerUnit by raw
				// index p instead of through PDO, and it skips other unit-4 entries and anyone at
				// full HP.
				Wait_Check = false;
				for(int p = 0;p < MainPlayScript.PlayerUnit_MaxCount;p++) {
					if(MainPlayScript.PlayerUnit[p] != null) {
						if(MainPlayScript.PlayerUnit[p].UnitIndex != 4 && MainPlayScript.PlayerUnit[p].NowHP < MainPlayScript.PlayerUnit[p].MaxHP) {
							float this_Distace_Point = Distace_Point.position.x;//해당유닛의 데스폰 포인트
							float other_Distace_Point = MainPlayScript.PlayerUnit[p].Distace_Point.position.x;
							if(this_Distace_Point < other_Distace_Point) {
								float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
								if(Dis <= Atk_Distacne && MainPlayScript.PlayerUnit[p].NowHP > 0) {
									if(AuroraCheck) {
										if(Random.Range(0,100) < 100 * (SkillCheckResult * 0.01f)) {//스킬 확률 체크.
											if(Random.Range(0,100) < _G._I.UnitData[UnitIndex-1,22]) {//일반공격 특수효과 발생 체크.대상은 적의 최대체력의 n%만큼 데미지 입힘.
												if(_G._I.UnitData[UnitIndex-1,21] == 4) {
													// Sets Atk_Result to a share of the ally's MaxHP. If
													// the skill roll passes but the column-22 roll or
													// the column-21 test fails, Atk_Result is left at
													// its previous value.
													Atk_Result = (int)(MainPlayScript.PlayerUnit[p].MaxHP * (_G._I.UnitData[UnitIndex-1,23] * 0.01f));
													SoundEFF_Script._I.Play(30);
												}
											}
											if (AniKind != AniState.Attack) {
												AniPlay (AniState.Attack);
											}
										}else {//일반 공격.
											Atk_Result = _G._I.UnitData[UnitIndex-1,15];
											if (AniKind != AniState.Attack) {
												AniPlay (AniState.Attack);
											}
										}
									}else {//일반 공격.
										Atk_Result = _G._I.UnitData[UnitIndex-1,15];
										if (AniKind != AniState.Attack) {
											AniPlay (AniState.Attack);
										}
									}
									Atk_Check = true;
									Atk_Operation_Check = false;//기본 유닛은 딜레이를 넣지 않음.
									// Here Atk_Index refers to a PlayerUnit slot, not an EnemyUnit
									// slot as in the other player-side branches.
									Atk_Index = p;
									Atk_AniCheck = true;
									Atk_AniIndex = 0;
									Atk_AniTime_0 = 0;
									Atk_AniTime_1 = 0;
									break;
								}
							}
						}
					}
				}
				// With no wounded ally found, unit 4 holds in Stand if any enemy is in range. This
				// check ignores BaseUnitDieCheck and Hide_Count.
				if(!Atk_Check) {
					for(int arr = 0;arr < MainPlayScript.EnemyUnit_MaxCount;arr++) {
						int Index = MainPlayScript.EDO[arr];
						if(MainPlayScript.EnemyUnit[Index] != null) {
							float this_Distace_Point = Distace_Point.position.x;//해당유닛의 데스폰 포인트
							float other_Distace_Point = MainPlayScript.EnemyUnit[Index].Distace_Point.position.x;
							if(this_Distace_Point < other_Distace_Point) {
								float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
								if(Dis <= Atk_Distacne && MainPlayScript.EnemyUnit[Index].NowHP > 0) {
									Wait_Check = true;
									if (AniKind != AniState.Stand) {
										AniPlay (AniState.Stand);
									}
									break;
								}
							}
						}
					}
				}
			}else {
				for(int arr = 0;arr < MainPlayScript.EnemyUnit_MaxCount;arr++) {
					int Index = MainPlayScript.EDO[arr];
					if(MainPlayScript.EnemyUnit[Index] != null) {
						if(!MainPlayScript.EnemyUnit[Index].BaseUnitDieCheck) {
							float this_Distace_Point = Distace_Point.position.x;//해당유닛의 데스폰 포인트
							float other_Distace_Point = MainPlayScript.EnemyUnit[Index].Distace_Point.position.x;
							if(this_Distace_Point < other_Distace_Point) {
								float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
								if(Dis <= Atk_Distacne && MainPlayScript.EnemyUnit[Index].NowHP > 0 && MainPlayScript.EnemyUnit[Index].Hide_Count != 1) {
									if(AuroraCheck) {
										if(AuroraCheck) {
											// This flag forces SkillCheckResult to 100, which
											// makes the following skill roll always pass.
											if(_G._I.Cheat_ETC_ALLY_SKILL_PERTCENT) {
												SkillCheckResult = 100;
											}
										}
										if(Random.Range(0,100) < 100 * (SkillCheckResult * 0.01f)) {//스킬 확률 체크.
											// The skill success replaces Atk_Result with a
											// column-18 percentage of itself. For example, 100
											// with 150 becomes 150, truncated to int.
											Atk_Result = (int)(Atk_Result * (_G._I.UnitData[UnitIndex-1,18] * 0.01f));
											if(Random.Range(0,100) < _G._I.UnitData[UnitIndex-1,22]) {//특수공격 특수효과 발생 체크.대상은 적에게 스턴부여(시간)
												if(_G._I.UnitData[UnitIndex-1,21] == 1) {//이하 동문
													// Units 6, 11 and 12 only raise a flag instead of
													// stunning the target directly. The flag is cleared
													// again before this call returns.
													if(UnitIndex == 6) {
														Unit_6_StunCheck = true;
													}else if(UnitIndex == 11) {
														Unit_11_StunCheck = true;
													}else if(UnitIndex == 12) {
														Unit_12_StunCheck = true;
													}else{
														//기지유닛 스턴 방어
														if(!MainPlayScript.EnemyUnit[Index].BaseUnitCheck) {
															MainPlayScript.EnemyUnit[Index].Stun_Setting(_G._I.UnitData[UnitIndex-1,23] * 0.01f);
														}
													}
												}else if(_G._I.UnitData[UnitIndex-1,21] == 2) {//대상은 적의 거리 밀리게 변경.
													if(UnitIndex == 5) {
														Unit_5_KnockBackCheck = true;
													}else if(UnitIndex == 8) {
														if(!MainPlayScript.EnemyUnit[Index].BaseUnitCheck) {
															Unit_8_KnockBackCheck = true;//기지유닛 넉백 방어
														}
													}else if(UnitIndex == 9) {
														Unit_9_KnockBackCheck = true;
													}
												}else if(_G._I.UnitData[UnitIndex-1,21] == 3) {//대상은 적의 공격력 감소
													if(UnitIndex == 10) {
														Unit_10_ShockCheck = true;
													}
												}
											}
											if(UnitIndex == 1) {
												SoundEFF_Script._I.Play(31);
											}else if(UnitIndex == 2) {
												SoundEFF_Script._I.Play(32);
											}else if(UnitIndex == 5) {
												SoundEFF_Script._I.Play(37);
											}
											if (AniKind != AniState.SpecialAttack) {
												AniPlay (AniState.SpecialAttack);
											}
										}else {//특수공격 실패, 그러나 아랠레는 일반공격을 다크라이트 스킬과 관계없이 한번 더 강화시킨다.
											// When the skill roll fails, ability slot 13 adds a
											// percentage bonus. Slot 19 adds another bonus below
											// 30% HP, computed on the already raised value. For
											// example, 100 with 0.2 then 0.1 gives 120, then 132.
											float temp = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[13] * _G._I.AbilityData[13,3] * 0.01f;
											Atk_Result += (int)(Atk_Result * (temp));
											if(NowHP < MaxHP * 0.3f) {
												temp = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[19] * _G._I.AbilityData[19,3] * 0.01f;
												Atk_Result += (int)(Atk_Result * (temp));
											}
											if(UnitIndex == 1) {
												SoundEFF_Script._I.Play(41);
											}else if(UnitIndex == 5 || UnitIndex == 8) {
												SoundEFF_Script._I.Play(37);
											}
											if (AniKind != AniState.Attack) {
												AniPlay (AniState.Attack);
											}
										}
									}else {//일반 공격.
										if(UnitIndex == 1) {
											SoundEFF_Script._I.Play(41);
										}else if(UnitIndex == 5 || UnitIndex == 8) {
											SoundEFF_Script._I.Play(37);
										}
										if (AniKind != AniState.Attack) {
											AniPlay (AniState.Attack);
										}
									}
									Atk_Check = true;
									Atk_Operation_Check = false;//기본 유닛은 딜레이를 넣지 않음.
									Atk_Index = Index;
									// Tubo_Atk_Index keeps the real enemy slot even when Atk_Index
									// is replaced by -100 below.
									Tubo_Atk_Index = Index;
									Atk_AniCheck = true;
									Atk_AniIndex = 0;
									Atk_AniTime_0 = 0;
									Atk_AniTime_1 = 0;
									// For units 6, 11 and 12 a successful stun effect leaves
									// Atk_Index set to -100 instead of the enemy slot. That value
									// is all that remains of their flags after this block.
									if(Unit_6_StunCheck || Unit_11_StunCheck || Unit_12_StunCheck) {
										Unit_6_StunCheck = false;
										Unit_11_StunCheck = false;
										Unit_12_StunCheck = false;
										Atk_Index = -100;
									}
									break;
								}
							}
						}
					}
				}
			}
			// Wait_Check is reset only for units 3 and 4, so the other player units read whatever
			// value it already held.
			if(!Atk_Check && !Wait_Check) {
				if (AniKind != AniState.RightMove) {
					AniPlay (AniState.RightMove);
				}
			}
		}else if(UnitIndex == 27 || UnitIndex == 51 || UnitIndex == 60 || 
		         UnitIndex == 69 || UnitIndex == 71 || UnitIndex == 80 || 
		         UnitIndex == 81 || UnitIndex == 86 || UnitIndex == 93) {
			// These enemy units never attack in this method. They only stand while a living player
			// unit is within range to their left, and otherwise walk left.
			Wait_Check = false;
			for(int p = 0;p < MainPlayScript.PlayerUnit_MaxCount;p++) {
				int Index = MainPlayScript.PDO[p];
				if(MainPlayScript.PlayerUnit[Index] != null) {
					// The roles are swapped here: this_Distace_Point is the player unit's x, and
					// the test requires it to be left of this enemy.
					float this_Distace_Point = MainPlayScript.PlayerUnit[Index].Distace_Point.position.x;//해당유닛의 데스폰 포인트
					float other_Distace_Point = Distace_Point.position.x;
					if(this_Distace_Point < other_Distace_Point) {
						float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
						if(Dis <= Atk_Distacne && MainPlayScript.PlayerUnit[Index].NowHP > 0) {
							Wait_Check = true;
							if (AniKind != AniState.Stand) {
								AniPlay (AniState.Stand);
							}
							break;
						}
					}
				}
			}
			if(!Atk_Check && !Wait_Check) {
				// Walking is suppressed while any shock, knockback or stun timer is non-zero.
				if(ShockTime == 0 && KnockBackTime == 0 && StunTime == 0) {
					if (AniKind != AniState.LeftMove) {
						AniPlay (AniState.LeftMove);
					}
				}
			}
		}else if(UnitIndex == 66 || UnitIndex == 77 || UnitIndex == 83) {
			// SantaCheck becomes true on the first accepted attack, after which this branch does
			// nothing at all, not even walking, for as long as the flag stays set.
			if(!SantaCheck) {
				for(int p = 0;p < MainPlayScript.PlayerUnit_MaxCount;p++) {
					int Index = MainPlayScript.PDO[p];
					if(MainPlayScript.PlayerUnit[Index] != null) {
						float this_Distace_Point = MainPlayScript.PlayerUnit[Index].Distace_Point.position.x;//해당유닛의 데스폰 포인트
						float other_Distace_Point = Distace_Point.position.x;
						if(this_Distace_Point < other_Distace_Point) {
							float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
							if(Dis <= Atk_Distacne && MainPlayScript.PlayerUnit[Index].NowHP > 0) {
								if (AniKind != AniState.Attack) {
									AniPlay (AniState.Attack);
								}
								Atk_Check = true;
								Atk_Operation_Check = false;//기본 유닛은 딜레이를 넣지 않음.
								Atk_Index = Index;
								Atk_AniCheck = true;
								Atk_AniIndex = 0;
								Atk_AniTime_0 = 0;
								Atk_AniTime_1 = 0;
								SantaCheck = true;
								break;
							}
						}
					}
				}
				if(!Atk_Check && !Wait_Check) {
					if(ShockTime == 0 && KnockBackTime == 0 && StunTime == 0) {
						if (AniKind != AniState.LeftMove) {
							AniPlay (AniState.LeftMove);
						}
					}
				}
			}
		}else {
			// Enemy units with BaseUnitCheck set fall through with no attack or movement from this
			// method.
			if(!BaseUnitCheck) {//기본 유닛 아닐 때
				for(int p = 0;p < MainPlayScript.PlayerUnit_MaxCount;p++) {
					int Index = MainPlayScript.PDO[p];
					if(MainPlayScript.PlayerUnit[Index] != null) {
						// Only player units at x of 280 or less are considered, so anything
						// further right is ignored regardless of range.
						if(MainPlayScript.PlayerUnit[Index].Distace_Point.position.x <= 280f) {
							float this_Distace_Point = MainPlayScript.PlayerUnit[Index].Distace_Point.position.x;//해당유닛의 데스폰 포인트
							float other_Distace_Point = Distace_Point.position.x;
							if(this_Distace_Point < other_Distace_Point) {
								float Dis = Vector2.Distance (new Vector2 (other_Distace_Point, 0), new Vector2 (this_Distace_Point, 0));
								if(Dis <= Atk_Distacne && MainPlayScript.PlayerUnit[Index].NowHP > 0) {
									// On first contact, units 24, 37, 45 and 48 set Hide_Count to
									// 1 for 3 seconds instead of attacking. While it stays 1 they
									// keep breaking out. Any other Hide_Count value falls through
									// to a normal attack.
									if(UnitIndex == 24) {//보통원숭이 > 유리벽에 숨는 체크
										if(Hide_Count == 0) {
											Hide_Count = 1;
											Hide_Time = 3f;
											break;
										}else if(Hide_Count == 1) {
											break;
										}
									}else if(UnitIndex == 37){//숙이기
										if(Hide_Count == 0) {
											Hide_Count = 1;
											Hide_Time = 3f;
											break;
										}else if(Hide_Count == 1) {
											break;
										}
									}else if(UnitIndex == 45){//데굴데굴
										if(Hide_Count == 0) {
											Hide_Count = 1;
											Hide_Time = 3f;
											break;
										}else if(Hide_Count == 1) {
											break;
										}
									}else if(UnitIndex == 48){//무쌍퐁퐁
										if(Hide_Count == 0) {
											Hide_Count = 1;
											Hide_Time = 3f;
											break;
										}else if(Hide_Count == 1) {
											break;
										}
									}

									// Called before the attack animation starts, and only for
									// units that reach the attack.
									JumpMoveUnitPos_Setting();
									if (AniKind != AniState.Attack) {
										AniPlay (AniState.Attack);
									}
									Atk_Check = true;
									Atk_Operation_Check = false;//기본 유닛은 딜레이를 넣지 않음.
									Atk_Index = Index;
									Atk_AniCheck = true;
									Atk_AniIndex = 0;
									Atk_AniTime_0 = 0;
									Atk_AniTime_1 = 0;
									break;
								}
							}
						}
					}
				}
				// Wait_Check is never reset in this branch, so a value left from an earlier call
				// can keep the unit from walking.
				if(!Atk_Check && !Wait_Check) {
					if(ShockTime == 0 && KnockBackTime == 0 && StunTime == 0) {
						if (AniKind != AniState.LeftMove) {
							AniPlay (AniState.LeftMove);
						}
					}
				}
			}
		}
	}
}
