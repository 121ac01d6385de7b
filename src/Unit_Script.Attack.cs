/*
 * Resolves a battle unit's attack once per animation swing. Once the current animation reaches the
 * unit's attack frame, it either spawns a shot or applies damage and side effects to the units in
 * MainPlayScript's EnemyUnit or PlayerUnit arrays. Atk_Operation_Check acts as a latch so each hit
 * lands once, and the last branch clears the attack state and returns to Stand when the animation
 * reaches its final frame. Skill animations, selected by AraleSkillCheck, scale their damage from
 * SkillData rows by AraleSkill_Grade and visit enemy slots in the order given by
 * MainPlayScript.EDO.
 */
using UnityEngine;
using System;

public partial class Unit_Script : MonoBehaviour
{
	/// <summary>
	/// Reads the current AniKind and AniIndex each time it is called. Branches run in order:
	/// regular units on their attack frame, then skills, then the multi-frame units 2 and 8.
	/// End-of-animation cleanup runs only when none of those apply, which includes every call after
	/// the latch has been set.
	/// </summary>
	private void Atk_Operation()
	{
		// No attack is pending, or the unit is dead or waiting, so nothing may hit and no cleanup
		// runs either.
		if (!Atk_Check || Die_Check || Wait_Check)
		{
			return;
		}

		// Units 2 and 8 are excluded because their own branches below fire on frames other than
		// Atk_Frame. A unit that is using a skill is diverted to the skill branch.
		if (Atk_Frame[UnitIndex] == AniIndex && Atk_Operation_Check == false && UnitIndex != 2 && UnitIndex != 8 && AraleSkillCheck == false)
		{
			// The latch is set before any branch runs, so later calls on the same attack frame do
			// nothing. Only the end-of-animation branch and the self-destruct branch clear it in
			// this method.
			Atk_Operation_Check = true;

			// These units fire a projectile instead of dealing damage here. The cast maps
			// UnitIndex straight onto enShotKind, so unit 4 fires (enShotKind)4.
			if (UnitIndex == 0 || UnitIndex == 4 || UnitIndex == 6 || UnitIndex == 14 || UnitIndex == 18 || UnitIndex == 23 || UnitIndex == 29 || UnitIndex == 35 || UnitIndex == 41 || UnitIndex == 21 || UnitIndex == 26
			    || UnitIndex == 38 || UnitIndex == 44 || UnitIndex == 49 || UnitIndex == 50 || UnitIndex == 56 || UnitIndex == 61 || UnitIndex == 72 || UnitIndex == 22 || UnitIndex == 32 || UnitIndex == 25
			    || UnitIndex == 46 || UnitIndex == 31 || UnitIndex == 87 || UnitIndex == 45 || UnitIndex == 47 || UnitIndex == 48 || UnitIndex == 53 || UnitIndex == 54 || UnitIndex == 55 || UnitIndex == 63
			    || UnitIndex == 64 || UnitIndex == 65 || UnitIndex == 68 || UnitIndex == 73 || UnitIndex == 79 || UnitIndex == 57 || UnitIndex == 67 || UnitIndex == 94 || UnitIndex == 95 || UnitIndex == 96
			    || UnitIndex == 97)
			{
				Shot_Make((enShotKind) UnitIndex);
			}
			else if (UnitIndex == 7)
			{
				// Unit 7 fires its own shot on a normal attack and BULB_ROBOT_SPECIAL_SHOT on a
				// special attack. For any other AniKind nothing is fired, but the latch is still
				// set.
				if (AniKind == AniState.Attack)
				{
					Shot_Make((enShotKind) UnitIndex);
				}
				else if (AniKind == AniState.SpecialAttack)
				{
					Shot_Make(enShotKind.BULB_ROBOT_SPECIAL_SHOT);
				}
			}
			else if (UnitIndex == 11)
			{
				// Units 11 and 12 below follow the same pattern, each with its own special shot
				// kind.
				if (AniKind == AniState.Attack)
				{
					Shot_Make((enShotKind) UnitIndex);
				}
				else if (AniKind == AniState.SpecialAttack)
				{
					Shot_Make(enShotKind.kind_701);
				}
			}
			else if (UnitIndex == 12)
			{
				if (AniKind == AniState.Attack)
				{
					Shot_Make((enShotKind) UnitIndex);
				}
				else if (AniKind == AniState.SpecialAttack)
				{
					Shot_Make(enShotKind.kind_702);
				}
			}
			else if (UnitIndex == 66 || UnitIndex == 77 || UnitIndex == 83)// 자폭
			{
				// Self-destruct units fire once and then reset their attack state at once, without
				// waiting for the animation to end. The delay reloads to the full Atk_delay, and
				// Atk_Index of -1 means no target.
				Shot_Make((enShotKind) UnitIndex);

				Atk_Check = false;
				Atk_Operation_Check = false;
				Atk_Now_delay = Atk_delay;
				Atk_Index = -1;
				// AniPlay is called only when the unit is not already playing RightMove.
				if (AniKind != AniState.RightMove)
				{
					AniPlay(AniState.RightMove);
				}
			}
			else if (UnitIndex == 5)
			{
				// Unit 5 hits every live enemy in range, not only its chosen target.
				for (int j = 0; j < MainPlayScript.EnemyUnit_MaxCount; j++)
				{
					if (MainPlayScript.EnemyUnit[j] != null && MainPlayScript.EnemyUnit[j].NowHP > 0)
					{
						float this_Distace_Point = Distace_Point.position.x;
						float other_Distace_Point = MainPlayScript.EnemyUnit[j].Distace_Point.position.x;
						// Range uses only x, so this is the x gap. For example, x 100 and 160
						// give 60, which hits when Atk_Distacne is 60 or more. Enemies with
						// Hide_Count 1 are skipped.
						if (Vector2.Distance(new Vector2(other_Distace_Point, 0f), new Vector2(this_Distace_Point, 0f)) <= Atk_Distacne &&
						    MainPlayScript.EnemyUnit[j].Hide_Count != 1)
						{
							// Damage is attack minus the target's defence and is not clamped here,
							// so a defence above attack passes a negative number.
							MainPlayScript.EnemyUnit[j].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[j].Def_Result);
							// Knockback applies only when the unit's flag is armed, and never to
							// base units.
							if (Unit_5_KnockBackCheck && !MainPlayScript.EnemyUnit[j].BaseUnitCheck)
							{
								MainPlayScript.EnemyUnit[j].KnockBack_Setting(0.5f, 100f);
							}
						}
					}
				}
				// The flag is used up after one swing, so a later swing knocks back only if
				// something arms it again.
				Unit_5_KnockBackCheck = false;
				Unit_ATK_Init();
			}
			else if (UnitIndex == 9)
			{
				// Same area attack as unit 5, gated by its own knockback flag.
				for (int k = 0; k < MainPlayScript.EnemyUnit_MaxCount; k++)
				{
					if (MainPlayScript.EnemyUnit[k] != null && MainPlayScript.EnemyUnit[k].NowHP > 0)
					{
						float this_Distace_Point = Distace_Point.position.x;
						float other_Distace_Point = MainPlayScript.EnemyUnit[k].Distace_Point.position.x;
						if (Vector2.Distance(new Vector2(other_Distace_Point, 0f), new Vector2(this_Distace_Point, 0f)) <= Atk_Distacne &&
						    MainPlayScript.EnemyUnit[k].Hide_Count != 1)
						{
							MainPlayScript.EnemyUnit[k].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[k].Def_Result);
							if (Unit_9_KnockBackCheck && !MainPlayScript.EnemyUnit[k].BaseUnitCheck)
							{
								MainPlayScript.EnemyUnit[k].KnockBack_Setting(0.5f, 100f);
							}
						}
					}
				}
				Unit_9_KnockBackCheck = false;
				Unit_ATK_Init();
			}
			else if (UnitIndex == 10)
			{
				// Unit 10 uses the same x-range area hit. Targets that survive it get a shock or a
				// chance of knockback.
				for (int l = 0; l < MainPlayScript.EnemyUnit_MaxCount; l++)
				{
					if (MainPlayScript.EnemyUnit[l] != null && MainPlayScript.EnemyUnit[l].NowHP > 0)
					{
						float this_Distace_Point = Distace_Point.position.x;
						float other_Distace_Point = MainPlayScript.EnemyUnit[l].Distace_Point.position.x;
						if (Vector2.Distance(new Vector2(other_Distace_Point, 0f), new Vector2(this_Distace_Point, 0f)) <= Atk_Distacne &&
						    MainPlayScript.EnemyUnit[l].Hide_Count != 1)
						{
							MainPlayScript.EnemyUnit[l].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[l].Def_Result);
							if (MainPlayScript.EnemyUnit[l].Die_Check == false)
							{
								// An armed shock flag applies a shock scaled by 0.01, so a table
								// value of 150 gives 1.5f. Otherwise Random.Range(0, 100) returns
								// 0 to 99 and is compared with the column 14 value, so 30 succeeds
								// on 0 to 29, 30 times in 100. Both use row UnitIndex - 1.
								if (Unit_10_ShockCheck && !MainPlayScript.EnemyUnit[l].BaseUnitCheck)
								{
									MainPlayScript.EnemyUnit[l].Shock_Setting(_G._I.UnitData[UnitIndex - 1, 23] * 0.01f);
								}
								else if (UnityEngine.Random.Range(0, 100) < 100f * (_G._I.UnitData[UnitIndex - 1, 14] * 0.01f) && !MainPlayScript.EnemyUnit[l].BaseUnitCheck)
								{
									MainPlayScript.EnemyUnit[l].KnockBack_Setting(0.5f, 100f);
								}
							}
						}
					}
				}
				Unit_10_ShockCheck = false;
				Unit_ATK_Init();
			}
			else if (UnitIndex <= 12)
			{
				// The remaining units up to 12 hit only their chosen target, Atk_Index in
				// EnemyUnit. If that target is gone or dead, there is no damage and Unit_ATK_Init
				// is skipped.
				if (Atk_Index >= 0 && MainPlayScript.EnemyUnit[Atk_Index] != null && MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
				{
					MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result);
					Unit_ATK_Init();
				}
			}
			else if (UnitIndex == 43 || UnitIndex == 88 || UnitIndex == 98) // 광역공격
			{
				// Units 43, 88 and 98 hit every live player unit whose x lies strictly between
				// Atk_Effect[0].x - 40 and this unit's x + 10. For example, an effect at 300 and a
				// unit at 400 give a window of 260 to 410.
				for (int n = 0; n < MainPlayScript.PlayerUnit_MaxCount; n++)
				{
					if (MainPlayScript.PlayerUnit[n] != null && MainPlayScript.PlayerUnit[n].NowHP > 0)
					{
						if (Atk_Effect[0].transform.position.x - 40f < MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
						{
							if (Unit_Transform.position.x + 10f > MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
							{
								// Slot 0 takes damage only while its own AraleSkillCheck is false.
								// Each such hit also calls Arale_BurningOperation(2).
								if (n == 0)
								{
									if (MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
									{
										MainPlayScript.PlayerUnit[0].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[0].Def_Result);
										MainPlayScript.Arale_BurningOperation(2);
									}
								}
								else
								{
									MainPlayScript.PlayerUnit[n].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[n].Def_Result);
								}
								if (!MainPlayScript.PlayerUnit[n].Die_Check)
								{
									if (UnitIndex == 43 || UnitIndex == 88)
									{
										// The roll is 0 to 99 compared with <=, so a table value
										// of 30 succeeds on 31 of 100 outcomes. EnemyData row is
										// UnitIndex - 13, so unit 43 reads row 30, and this
										// knockback applies only in hard mode. Unit 98 reads
										// EnemyBossData row 2 and needs no hard mode.
										if (UnityEngine.Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 12 - 1, 9] && HardModeCheck)
										{
											MainPlayScript.PlayerUnit[n].KnockBack_Setting(0.5f, 100f);
										}
									}
									else if (UnitIndex == 98 && UnityEngine.Random.Range(0, 100) <= _G._I.EnemyBossData[2, 9])
									{
										MainPlayScript.PlayerUnit[n].KnockBack_Setting(0.5f, 100f);
									}
								}
							}
						}
					}
				}
			}
			else if (UnitIndex == 76 || UnitIndex == 84 || UnitIndex == 90 || UnitIndex == 100) // 광역공격
			{
				// These units hit every live player unit whose x is below this unit's x. There is
				// no lower bound on that side.
				for (int n = 0; n < MainPlayScript.PlayerUnit_MaxCount; n++)
				{
					if (MainPlayScript.PlayerUnit[n] != null && MainPlayScript.PlayerUnit[n].NowHP > 0)
					{
						if (Unit_Transform.position.x > MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
						{
							if (n == 0)
							{
								if (MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[0].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[0].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
							{
								MainPlayScript.PlayerUnit[n].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[n].Def_Result);
							}

							if (!MainPlayScript.PlayerUnit[n].Die_Check)
							{
								if (UnitIndex == 76 || UnitIndex == 84 || UnitIndex == 90)
								{
									// Same <= roll as above, and again hard mode is required only
									// for the non-boss units. The shock value comes from column 10
									// scaled by 0.01.
									if (UnityEngine.Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 12 - 1, 9] && HardModeCheck)
									{
										MainPlayScript.PlayerUnit[n].Shock_Setting(_G._I.EnemyData[UnitIndex - 12 - 1, 10] * 0.01f);
									}
								}
								else if (UnityEngine.Random.Range(0, 100) <= _G._I.EnemyBossData[5, 9])
								{
									MainPlayScript.PlayerUnit[n].Shock_Setting(_G._I.EnemyBossData[5, 10] * 0.01f);
								}
							}
						}
					}
				}
			}
			else if (UnitIndex == 85 || UnitIndex == 91 || UnitIndex == 101)
			{
				// The sound plays once per swing, whether or not anyone is hit.
				SoundEFF_Script._I.Play(23);
				// The hit window is ±42 around Atk_Effect[0], with both ends excluded; an effect
				// at 500 gives 458 to 542. Unit 101 uses ±50 instead, around Atk_Effect[0] on a
				// normal attack and Atk_Effect[1] on any other animation.
				for (int n = 0; n < MainPlayScript.PlayerUnit_MaxCount; n++)
				{
					if (MainPlayScript.PlayerUnit[n] != null && MainPlayScript.PlayerUnit[n].NowHP > 0)
					{
						bool RangeCheck = false;
						if (UnitIndex == 101)
						{
							int id = AniKind == AniState.Attack ? 0 : 1;
							if (Atk_Effect[id].transform.position.x - 50f < MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
							{
								if (Atk_Effect[id].transform.position.x + 50f > MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
								{
									RangeCheck = true;
								}
							}
						}
						else if (Atk_Effect[0].transform.position.x - 42f < MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
						{
							if (Atk_Effect[0].transform.position.x + 42f > MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
							{
								RangeCheck = true;
							}
						}
						if (RangeCheck)
						{
							// Slot 0 gets the same special handling as in the other area attacks.
							if (n == 0)
							{
								if (MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[0].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[0].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
							{
								MainPlayScript.PlayerUnit[n].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[n].Def_Result);
							}

							if (MainPlayScript.PlayerUnit[n].Die_Check == false)
							{
								// Hard mode gates only units 85 and 91; unit 101 rolls against
								// EnemyBossData row 8.
								if (UnitIndex == 85 || UnitIndex == 91)
								{
									if (UnityEngine.Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 12 - 1, 9] && HardModeCheck)
									{
										MainPlayScript.PlayerUnit[n].KnockBack_Setting(0.5f, 100f);
									}
								}
								else if (UnityEngine.Random.Range(0, 100) <= _G._I.EnemyBossData[8, 9])
								{
									MainPlayScript.PlayerUnit[n].KnockBack_Setting(0.5f, 100f);
								}
							}
						}
					}
				}
			}
			else if (UnitIndex == 92 || UnitIndex == 102) // 광역공격
			{
				// These units use the same "x below this unit" area as units 76 to 100, but a
				// successful roll removes the unit outright instead of shocking it.
				for (int n = 0; n < MainPlayScript.PlayerUnit_MaxCount; n++)
				{
					if (MainPlayScript.PlayerUnit[n] != null && MainPlayScript.PlayerUnit[n].NowHP > 0)
					{
						if (Unit_Transform.position.x > MainPlayScript.PlayerUnit[n].Distace_Point.position.x)
						{
							if (n == 0)
							{
								if (MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[0].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[0].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
							{
								MainPlayScript.PlayerUnit[n].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[n].Def_Result);
							}

							if (!MainPlayScript.PlayerUnit[n].Die_Check)
							{
								// Unit 92 reads EnemyData row 79, and unit 102 reads EnemyBossData
								// row 9; neither needs hard mode.
								if ((UnitIndex == 92 && UnityEngine.Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 12 - 1, 9]) || (UnitIndex == 102 && UnityEngine.Random.Range(0, 100) <= _G._I.EnemyBossData[9, 9]))
								{
									// Nothing follows in the loop body, so continue only keeps
									// slot 0 from being removed.
									if (n == 0)
										continue;
									// A very large hit plus ScreenOut_Check takes the unit off the
									// field.
									MainPlayScript.PlayerUnit[n].ATK_Damage_Operation(9999999);
									MainPlayScript.PlayerUnit[n].ScreenOut_Check = true;
								}
							}
						}
					}
				}
			}
			else// 단일 공격
			{
				// Single-target attack on PlayerUnit[Atk_Index]. Unlike the enemy-side single hit,
				// Unit_ATK_Init is not called here.
				if (Atk_Index >= 0 && MainPlayScript.PlayerUnit[Atk_Index] != null && MainPlayScript.PlayerUnit[Atk_Index].NowHP > 0)
				{
					if (Atk_Index == 0)
					{
						if (MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
						{
							MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result);
							MainPlayScript.Arale_BurningOperation(2);
						}
					}
					else
					{
						MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result);

						// The hit sound plays for these units only when the target is not slot 0.
						if (UnitIndex == 13 || UnitIndex == 15 || UnitIndex == 16 || UnitIndex == 17 || UnitIndex == 19 || UnitIndex == 20 || UnitIndex == 40 || UnitIndex == 30 || UnitIndex == 39 || UnitIndex == 59 || UnitIndex == 24 || UnitIndex == 37 || UnitIndex == 28 || UnitIndex == 34 || UnitIndex == 62 || UnitIndex == 57 || UnitIndex == 67 || UnitIndex == 52 || UnitIndex == 75 || UnitIndex == 33 || UnitIndex == 36 || UnitIndex == 42)
						{
							SoundEFF_Script._I.Play(62);
						}
					}

					// Follow-up effects apply only when the target survived the hit.
					if (!MainPlayScript.PlayerUnit[Atk_Index].Die_Check)
					{
						if (UnitIndex == 28)
						{
							// Unit 28 reads EnemyData row 15, and its knockback needs hard mode.
							if (UnityEngine.Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 12 - 1, 9] && HardModeCheck)
							{
								MainPlayScript.PlayerUnit[Atk_Index].KnockBack_Setting(0.5f, 100f);
							}
						}
						else if (UnitIndex == 58 || UnitIndex == 89 || UnitIndex == 99)
						{
							// Units 58 and 89 roll against EnemyData and unit 99 against
							// EnemyBossData row 4. A success removes the target outright, but
							// never slot 0.
							if (UnitIndex == 58 || UnitIndex == 89)
							{
								if (UnityEngine.Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 12 - 1, 9])
								{
									if (Atk_Index != 0)
									{
										MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(9999999);
										MainPlayScript.PlayerUnit[Atk_Index].ScreenOut_Check = true;
									}
								}
							}
							else if (UnitIndex == 99 && UnityEngine.Random.Range(0, 100) <= _G._I.EnemyBossData[4, 9])
							{
								if (Atk_Index != 0)
								{
									MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(9999999);
									MainPlayScript.PlayerUnit[Atk_Index].ScreenOut_Check = true;
								}
							}
						}
					}
				}
			}
		}
		else if (Atk_Operation_Check == false && AraleSkillCheck == true)
		{
			// The latch is set up front; some skills below clear it again so they keep running on
			// later frames.
			Atk_Operation_Check = true;
			// 짝 스킬
			if (AniKind == AniState.JACK_SP_1)
			{
				// This is integer division, so a column 3 value of 3 with grade 7 gives 3 + 7 / 3
				// = 5 targets.
				int targetCount = _G._I.SkillData[AraleSkill_Index, 3] + AraleSkill_Grade / _G._I.SkillData[AraleSkill_Index, 3];

				for (int k = 0; k < MainPlayScript.EnemyUnit_MaxCount; k++)
				{
					// EDO gives the order in which enemy slots are visited, so it decides which
					// enemies use up the target count first.
					var index = MainPlayScript.EDO[k];
					if (MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].NowHP > 0)
					{
						// Only enemies to the right of this unit are hit, and only those hits
						// reduce targetCount.
						if (Distace_Point.position.x < MainPlayScript.EnemyUnit[index].Distace_Point.position.x)
						{
							// Multiplication binds first. For example, 100 + 20 * 3 - 30 defence
							// gives 130.
							MainPlayScript.EnemyUnit[index].ATK_Damage_Operation(_G._I.SkillData[AraleSkill_Index, 0] + _G._I.SkillData[AraleSkill_Index, 1] *
							                                                     AraleSkill_Grade - MainPlayScript.EnemyUnit[index].Def_Result);

							// With this flag set, every hit target also takes a second,
							// overwhelming hit.
							if (_G._I.Cheat_Check_0)
							{
								MainPlayScript.EnemyUnit[index].ATK_Damage_Operation(9999999);
							}

							if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
							{
								MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[index].transform.position.x,
								                                           MainPlayScript.EnemyUnit[index].transform.position.y,
								                                           MainPlayScript.EnemyUnit[index].transform.position.z - 5f),
								                           MainPlayScript.EnemyUnit[index].transform);
							}

							// A kill by a skill calls Arale_BurningOperation(1), while damage
							// taken by slot 0 uses 2.
							if (MainPlayScript.EnemyUnit[index].Die_Check)
							{
								MainPlayScript.Arale_BurningOperation(1);
							}

							targetCount--;
							if (targetCount <= 0)
								break;
						}
					}
				}
			}
			else if (AniKind == AniState.Arale_SP_2)
			{
				// This skill hits only the first live enemy to the right, in EDO order, then
				// stops.
				for (int j = 0; j < MainPlayScript.EnemyUnit_MaxCount; j++)
				{
					var index = MainPlayScript.EDO[j];
					if (MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].NowHP > 0)
					{
						if (Distace_Point.position.x < MainPlayScript.EnemyUnit[index].Distace_Point.position.x)
						{
							MainPlayScript.EnemyUnit[index].ATK_Damage_Operation(_G._I.SkillData[AraleSkill_Index, 0] + _G._I.SkillData[AraleSkill_Index, 1] *
							                                                     AraleSkill_Grade - MainPlayScript.EnemyUnit[index].Def_Result);

							if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
							{
								MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[index].transform.position.x,
								                                           MainPlayScript.EnemyUnit[index].transform.position.y,
								                                           MainPlayScript.EnemyUnit[index].transform.position.z - 5f),
								                           MainPlayScript.EnemyUnit[index].transform);
							}

							if (MainPlayScript.EnemyUnit[index].Die_Check)
							{
								MainPlayScript.Arale_BurningOperation(1);
							}
							else if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
							{
								// Integer division again, and unlike the shocks in the unit
								// branches the value is not scaled by 0.01. For example, a column
								// 6 value of 2 with grade 5 and a column 7 value of 2 gives 2 + 2
								// = 4.
								MainPlayScript.EnemyUnit[index].Shock_Setting(_G._I.SkillData[AraleSkill_Index, 6] + AraleSkill_Grade / _G._I.SkillData[AraleSkill_Index, 7]);
							}

							break;
						}
					}
				}
				// The sound plays even when no enemy was hit.
				SoundEFF_Script._I.Play(74);
			}
			else if (AniKind == AniState.Arale_SP_3)
			{
				Shot_Make(enShotKind.kind_1000);
			}
			else if (AniKind == AniState.Arale_SP_4)
			{
				Shot_Make(enShotKind.kind_1001);
			}
			else if (AniKind == AniState.Arale_SP_Flamethrower)//화염방사
			{
				SoundEFF_Script._I.Play(53);
				// Hits every live enemy to the right within 200 x units, with no cap on how many.
				for (int j = 0; j < MainPlayScript.EnemyUnit_MaxCount; j++)
				{
					var index = MainPlayScript.EDO[j];
					if (MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].NowHP > 0)
					{
						if (Distace_Point.position.x < MainPlayScript.EnemyUnit[index].Distace_Point.position.x)
						{
							// The gap is measured on x only. An enemy at 350 and this unit at 150
							// gives 200, which still hits.
							if (MainPlayScript.EnemyUnit[index].Distace_Point.position.x - Distace_Point.position.x <= 200)
							{
								MainPlayScript.EnemyUnit[index].ATK_Damage_Operation(_G._I.SkillData[AraleSkill_Index, 0] + _G._I.SkillData[AraleSkill_Index, 1] *
								                                                     AraleSkill_Grade - MainPlayScript.EnemyUnit[index].Def_Result);

								if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
								{
									MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[index].transform.position.x,
									                                           MainPlayScript.EnemyUnit[index].transform.position.y,
									                                           MainPlayScript.EnemyUnit[index].transform.position.z - 5f),
									                           MainPlayScript.EnemyUnit[index].transform);
								}
								if (MainPlayScript.EnemyUnit[index].Die_Check)
								{
									MainPlayScript.Arale_BurningOperation(1);
								}
							}
						}
					}
				}
			}
			else if (AniKind == AniState.Arale_SP_Smashpunch)//스매시펀치
			{
				SoundEFF_Script._I.Play(49);
				// The target count works as in the skill above, and the range is the same 200 x
				// units as the flamethrower.
				int targetCount = _G._I.SkillData[AraleSkill_Index, 3] + AraleSkill_Grade / _G._I.SkillData[AraleSkill_Index, 3];

				for (int j = 0; j < MainPlayScript.EnemyUnit_MaxCount; j++)
				{
					var index = MainPlayScript.EDO[j];
					if (MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].NowHP > 0)
					{
						if (Distace_Point.position.x < MainPlayScript.EnemyUnit[index].Distace_Point.position.x)
						{
							if (MainPlayScript.EnemyUnit[index].Distace_Point.position.x - Distace_Point.position.x <= 200)
							{
								MainPlayScript.EnemyUnit[index].ATK_Damage_Operation(_G._I.SkillData[AraleSkill_Index, 0] + _G._I.SkillData[AraleSkill_Index, 1] *
								                                                     AraleSkill_Grade - MainPlayScript.EnemyUnit[index].Def_Result);
								if (MainPlayScript.EnemyUnit[index].Die_Check)
								{
									MainPlayScript.Arale_BurningOperation(1);
								}
								else if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
								{
									if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
									{
										MainPlayScript.Effect_Make(31, new Vector3(MainPlayScript.EnemyUnit[index].transform.position.x,
										                                           MainPlayScript.EnemyUnit[index].transform.position.y,
										                                           MainPlayScript.EnemyUnit[index].transform.position.z - 3f),
										                           MainPlayScript.EnemyUnit[index].transform);
									}
									// Only survivors that are not base units are knocked back.
									// Kills still reduce the target count.
									MainPlayScript.EnemyUnit[index].KnockBack_Setting(0.5f, 100f);
								}
								targetCount--;
								if (targetCount <= 0)
									break;
							}
						}
					}
				}
			}
			else if (AniKind == AniState.Arale_SP_7) // 아레 원거리 기본공격
			{
				Shot_Make(enShotKind.kind_1002);
			}
			else if (AniKind == AniState.Arale_SP_8) // 가열탄
			{
				// Capped like the first skill. Survivors that are neither bosses nor base units
				// get a damage-over-time value.
				int targetCount = _G._I.SkillData[AraleSkill_Index, 3] + AraleSkill_Grade / _G._I.SkillData[AraleSkill_Index, 3];
				for (int k = 0; k < MainPlayScript.EnemyUnit_MaxCount; k++)
				{
					var index = MainPlayScript.EDO[k];
					if (MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].NowHP > 0)
					{
						if (Distace_Point.position.x < MainPlayScript.EnemyUnit[index].Distace_Point.position.x)
						{
							MainPlayScript.EnemyUnit[index].ATK_Damage_Operation(_G._I.SkillData[AraleSkill_Index, 0] + _G._I.SkillData[AraleSkill_Index, 1] *
							                                                     AraleSkill_Grade - MainPlayScript.EnemyUnit[index].Def_Result);

							if (MainPlayScript.EnemyUnit[index].Die_Check)
							{
								MainPlayScript.Arale_BurningOperation(1);
							}
							else
							{
								if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
								{
									MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[index].transform.position.x,
									                                           MainPlayScript.EnemyUnit[index].transform.position.y,
									                                           MainPlayScript.EnemyUnit[index].transform.position.z - 5f),
									                           MainPlayScript.EnemyUnit[index].transform);
								}

								if (!MainPlayScript.EnemyUnit[index].BossCheck && !MainPlayScript.EnemyUnit[index].BaseUnitCheck)
								{
									// The effect is created only when no damage-over-time is
									// active yet, and its index is stored on the target. A
									// reapplied skill changes the value without spawning a second
									// effect.
									if (MainPlayScript.EnemyUnit[index].DotDamage == 0)
									{
										MainPlayScript.EnemyUnit[index].DotDamage_Effect_OJ_Index = MainPlayScript.Effect_Make(5, new Vector3(MainPlayScript.EnemyUnit[index].Distace_Point.position.x,
											MainPlayScript.EnemyUnit[index].transform.position.y,
											MainPlayScript.EnemyUnit[index].transform.position.z - 1f),
											MainPlayScript.EnemyUnit[index].transform);
									}
									// The value is assigned, not added, so a repeat cast replaces
									// the earlier damage rather than stacking it.
									MainPlayScript.EnemyUnit[index].DotDamage = _G._I.SkillData[AraleSkill_Index, 6] + _G._I.SkillData[AraleSkill_Index, 7] * AraleSkill_Grade;
								}
							}

							targetCount--;
							if (targetCount <= 0)
								break;
						}
					}
				}
			}
			else if (AniKind == AniState.Arale_SP_9)
			{
				// Heals slot 0 of PlayerUnit, not necessarily this unit, by column 6 plus column 7
				// times grade, clamped to MaxHP.
				MainPlayScript.Effect_Make(4, new Vector3(Unit_Transform.position.x,
				                                          Unit_Transform.position.y  + 5f,
				                                          Unit_Transform.position.z - 1f),
				                           Unit_Transform);

				MainPlayScript.PlayerUnit[0].NowHP += _G._I.SkillData[AraleSkill_Index, 6] + _G._I.SkillData[AraleSkill_Index, 7] * AraleSkill_Grade;
				if (MainPlayScript.PlayerUnit[0].NowHP >= MainPlayScript.PlayerUnit[0].MaxHP)
				{
					MainPlayScript.PlayerUnit[0].NowHP = MainPlayScript.PlayerUnit[0].MaxHP;
				}

				// The HP gauge is refreshed after the clamp so it shows the final value.
				MainPlayScript.PlayerUnit[0].HP_Gauge_Setting();
				SoundEFF_Script._I.Play(50);
			}
			else if (AniKind == AniState.Arale_SP_Airshot)// 아레원 공중샷
			{
				// The latch is released on every frame except 12, so the shot waits for frame 12
				// and then fires once.
				Atk_Operation_Check = false;
				if (AniIndex == 12)
				{
					Atk_Operation_Check = true;

					Shot_Make(enShotKind.AIR_SHOT);
				}
			}
			else if (AniKind == AniState.Arale_SP_12)// 아레원 스폰변환
			{
				MainPlayScript.Effect_Make(11, new Vector3(Unit_Transform.position.x,
				                                           Unit_Transform.position.y + 10f,
				                                           Unit_Transform.position.z - 1f),
				                           Unit_Transform);

				// Adds summon points and caps them at Summon_Max_Point.
				MainPlayScript.Summon_Point += _G._I.SkillData[AraleSkill_Index, 6] + _G._I.SkillData[AraleSkill_Index, 7] * AraleSkill_Grade;
				if (MainPlayScript.Summon_Point > MainPlayScript.Summon_Max_Point)
				{
					MainPlayScript.Summon_Point = MainPlayScript.Summon_Max_Point;
				}
				SoundEFF_Script._I.Play(48);
			}
			else if (AniKind == AniState.JACK_SP_CANNON)// 짝 대포
			{
				// Frames 0 to 2 release the latch. The first call at frame 3 or later hits every
				// live enemy to the right, with no range or count cap.
				if (AniIndex < 3)
				{
					Atk_Operation_Check = false;
				}
				else
				{
					for (int k = 0; k < MainPlayScript.EnemyUnit_MaxCount; k++)
					{
						var index = MainPlayScript.EDO[k];

						if (MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].NowHP > 0)
						{
							if (Distace_Point.position.x < MainPlayScript.EnemyUnit[index].Distace_Point.position.x)
							{
								MainPlayScript.EnemyUnit[index].ATK_Damage_Operation(_G._I.SkillData[AraleSkill_Index, 0] + _G._I.SkillData[AraleSkill_Index, 1] *
								                                                     AraleSkill_Grade - MainPlayScript.EnemyUnit[index].Def_Result);

								if (!MainPlayScript.EnemyUnit[index].BaseUnitCheck)
								{
									MainPlayScript.Effect_Make(30, new Vector3(MainPlayScript.EnemyUnit[index].transform.position.x,
									                                           MainPlayScript.EnemyUnit[index].transform.position.y,
									                                           MainPlayScript.EnemyUnit[index].transform.position.z - 5f),
									                           MainPlayScript.EnemyUnit[index].transform);
								}

								if (MainPlayScript.EnemyUnit[index].Die_Check)
								{
									MainPlayScript.Arale_BurningOperation(1);
								}
							}
						}
					}
				}
			}
			else if (AniKind == AniState.Arale_SP_14)// 아레원 호밍 미사일
			{
				// The latch stays open, so this branch runs again on later calls.
				Atk_Operation_Check = false;

				// Arale_SP_14_Check makes the homing missile fire only once even when frame 0 is
				// seen more than once.
				if (AniIndex == 0)
				{
					if (!Arale_SP_14_Check)
					{
						Shot_Make(enShotKind.kind_1006);
						Arale_SP_14_Check = true;
						SoundEFF_Script._I.Play(58);
					}
				}
				else if (AniIndex == 2)
				{
					// Stepping AniIndex back each time frame 2 is reached keeps the animation from
					// passing frame 2 while Arale_SP_14_Check stays set.
					AniIndex--;

					if (!Arale_SP_14_Check)
					{
						Atk_Operation_Check = true;
						// Jumps to the second-to-last frame and latches. With 10 frames that is
						// index 8, and the cleanup branch runs once index 9 is reached.
						AniIndex = AniData[UnitIndex][(int)AniKind].Length - 2;
					}
				}
			}
			else if (AniKind == AniState.JACK_SP_BIGMISSILE)// 짝 빅미사일
			{
				Shot_Make(enShotKind.BIG_MISSILE);
				SoundEFF_Script._I.Play(60);
			}
		}
		else if (UnitIndex == 2 && Atk_Operation_Check == false)// 딸기
		{
			// Unit 2 (strawberry) fires one shot on its attack frame in a normal attack.
			if (AniKind == AniState.Attack)
			{
				if (Atk_Frame[UnitIndex] == AniIndex)
				{
					Atk_Operation_Check = true;
					Shot_Make((enShotKind) UnitIndex);
				}
			}
			else if (AniKind == AniState.SpecialAttack)
			{
				// The special attack fires on frames 1, 3 and 5, and only while Atk_AniTime_0
				// equals 0f. The latch is set only at frame 5, which allows three shots.
				if (AniIndex == 1 || AniIndex == 3 || AniIndex == 5)
				{
					if (Atk_AniTime_0 == 0f)
					{
						Shot_Make((enShotKind) UnitIndex);
						if (AniIndex == 5)
						{
							Atk_Operation_Check = true;
						}
					}
				}
			}
		}
		else if (UnitIndex == 8 && Atk_Operation_Check == false)// 사로티
		{
			// Unit 8 hits its chosen enemy on the attack frame in a normal attack, or at frame 3
			// in a special attack.
			if (AniKind == AniState.Attack && Atk_Frame[UnitIndex] == AniIndex)
			{
				Atk_Operation_Check = true;

				if (Atk_Index >= 0 && MainPlayScript.EnemyUnit[Atk_Index] != null && MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
				{
					MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result);
					Unit_ATK_Init();
				}
			}
			else if (AniKind == AniState.SpecialAttack && AniIndex == 3)
			{
				Atk_Operation_Check = true;
				if (Atk_Index >= 0 && MainPlayScript.EnemyUnit[Atk_Index] != null && MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
				{
					MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result);

					// Unlike units 5, 9 and 10, this knockback flag is not cleared here.
					if (Unit_8_KnockBackCheck && !MainPlayScript.EnemyUnit[Atk_Index].BaseUnitCheck)
					{
						MainPlayScript.EnemyUnit[Atk_Index].KnockBack_Setting(0.5f, 100f);
					}
					Unit_ATK_Init();
				}
			}
		}
		else if (AniData[UnitIndex][(int)AniKind].Length - 1 <= AniIndex)
		{
			Atk_Check = false;
			// Clearing the latch lets the next swing hit again, and the delay reloads before
			// another attack.
			Atk_Operation_Check = false;

			Atk_Now_delay = Atk_delay;
			Atk_Index = -1;
			AraleSkillCheck = false;
			AniPlay(AniState.Stand);
		}
	}
}
