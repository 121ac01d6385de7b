using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{
	/// <summary>
	/// A T K _ D a m a g e _ O p e r a t i o n. 
	/// </summary>
	/// <param name="DamageResult">Damage result.</param>
	public void ATK_Damage_Operation(int DamageResult)
	{
		// Once the end-of-play check has started, all further hits are ignored.
		if(MainPlayScript.DieCheckTime != 0f)
			return;
		// This raises any zero or negative hit to 1 before the defence reduction is applied.
		DamageResult = Mathf.Max(DamageResult,1);

		// 피격 받은 유닛이 아랄이면
		if(UnitIndex == 0){
			// 아랄의 방어력 어빌리티 값 가져와서 적용
			float Arale_Ability_Value = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[5]*_G._I.AbilityData[5,3]*0.01f;
			// The defence ability cuts damage by a percentage, for example grade 5 times 4 percent
			// per grade gives 0.2, so 50 damage becomes 40. This happens after the floor of 1, so
			// the result can drop below 1.
			DamageResult -= (int)(DamageResult*Arale_Ability_Value);
			if(_G._I.Cheat_Check_0)
			{
				DamageResult = 0;
			}
			SoundEFF_Script._I.Vibrate();
		}

		// Bases take damage but skip stun, sound and death animation; base 1001 takes no damage at
		// all and returns here unchanged.
		if(BaseUnitCheck)
		{
			if(UnitIndex != 1001)
			{
				NowHP -= DamageResult;
				
				if(NowHP <= 0)
				{
					NowHP=0;
					// The base is removed right away instead of going through Die_Operation.
					Destroy_Check = true;
					MainPlayScript.PlayEndCheck(1);
					// 이펙트를 유닛 이미지 설정된 좌표로 생성
					MainPlayScript.Effect_Make(1,new Vector3(Unit_Transform.transform.position.x+5,Unit_Transform.transform.position.y-2+30,Unit_Transform.transform.position.z-1),null,0f, 0f);
					MainPlayScript.Effect_Make(1,new Vector3(Unit_Transform.transform.position.x-25,Unit_Transform.transform.position.y-30+30,Unit_Transform.transform.position.z-1),null,0f, 0f);
					// 폭파이펙트 앞으로 출력
					MainPlayScript.Effect_Make(1,new Vector3(Unit_Transform.transform.position.x+14,Unit_Transform.transform.position.y-70+30,Unit_Transform.transform.position.z-170),null,0f, 0f);
					MainPlayScript.Effect_Make(1,new Vector3(Unit_Transform.transform.position.x+10,Unit_Transform.transform.position.y-39+30,Unit_Transform.transform.position.z-170),null,0f, 0f);
					MainPlayScript.Effect_Make(1,new Vector3(Unit_Transform.transform.position.x-15,Unit_Transform.transform.position.y-55+30,Unit_Transform.transform.position.z-170),null,0f, 0f);
					MainPlayScript.Effect_Make(1,new Vector3(Unit_Transform.transform.position.x+28,Unit_Transform.transform.position.y-20+30,Unit_Transform.transform.position.z-170),null,0f, 0f);
					SoundEFF_Script._I.Play(15);
				}
				else
				{
					BaseAniCheck = true;
					BaseAniTime = 0f;
					// 기지 때리는 효과음
					SoundEFF_Script._I.Play(16);
				}
			}
			return;
		}

		// Each hit on Senbe resets a three-second movement stop.
		if(SenbeModeCheck)
		{
			SenbeMoveStopTime = 3f;
		}
		
		NowHP -= DamageResult;
		
		// 체력이 떨어졌을 때
		if(NowHP <= 0)
		{
			NowHP=0; // 체력 0 고정
			// Die_Check is set before the hit sound and effect, so the final blow still plays
			// them; Die_Operation handles the rest on later updates.
			Die_Check=true;
			// 도트데미지 이펙트가 적용되어 있으면 유닛 사망으로 이펙트 지우기
			if(DotDamage != 0){
				// 유닛이 피격을 받아 사망했을시 도트데미지가 걸려있는 이펙트를 삭제
				MainPlayScript.Effect_OJ[DotDamage_Effect_OJ_Index].Destroy_Check = true;
			}
		}

		// 유닛 피격 음성 출력
		if(UnitIndex == 3
		   || UnitIndex == 27
		   || UnitIndex == 51
		   || UnitIndex == 60
		   || UnitIndex == 69
		   || UnitIndex == 71
		   || UnitIndex == 80
		   || UnitIndex == 81
		   || UnitIndex == 86
		   || UnitIndex == 93)
		{
			SoundEFF_Script._I.Play(2);
		}
		else if(UnitIndex == 58 
		        || UnitIndex == 89
		        || UnitIndex == 99
		        || UnitIndex == 76
		        || UnitIndex == 84
		        || UnitIndex == 90
		        || UnitIndex == 100
		        || UnitIndex == 85
		        || UnitIndex == 91
		        || UnitIndex == 101
		        || UnitIndex == 92
		        || UnitIndex == 102)
		{
			SoundEFF_Script._I.Play(26);
		}
		else if(UnitIndex <= 12)
		{
			SoundEFF_Script._I.Play(43);
		}
		else{
			SoundEFF_Script._I.Play(67);
		}
		// 체력게이지 바의 크기 세팅
		HP_Gauge_Setting();

		
		// 얼음이 꺠어지는 이펙트 생성설정
		if(UnitIndex <= 12 || SenbeModeCheck)
		{
			MainPlayScript.Effect_Make(2,new Vector3(Unit_Transform.position.x,Unit_Transform.position.y,Unit_Transform.position.z-1),Unit_Transform,0f, 0f);
		}
		else if(UnitIndex == 85 || UnitIndex == 91 || UnitIndex == 101)
		{
			MainPlayScript.Effect_Make(3,new Vector3(Unit_Transform.position.x,Unit_Transform.position.y,Unit_Transform.position.z-5),Unit_Transform,0f, 0f);
		}else
		{
			MainPlayScript.Effect_Make(3,new Vector3(Unit_Transform.position.x,Unit_Transform.position.y,Unit_Transform.position.z-1),Unit_Transform,0f, 0f);
		}
	}

	/// <summary>
	/// S T U N _ Setting.
	/// </summary>
	/// <param name="TimeResult">Time result.</param>
	public void Stun_Setting(float TimeResult)
	{
		if(AraleSkillCheck || SenbeModeCheck
		   || UnitIndex == 0
		   || BossCheck)
			return;
		Unit_Img.renderer.enabled=true;
		// The effect and sound are created only when no stun is running; a new stun while one is
		// active just resets the remaining time.
		if(StunTime == 0f)
		{
			Stun_Effect_OJ_Index = MainPlayScript.Effect_Make(8,new Vector3(Unit_Transform.transform.position.x,HP_Gauge_Img.transform.position.y+6-8,Unit_Transform.transform.position.z-1),Unit_Transform,0f,0f);
			SoundEFF_Script._I.Play(66);
		}
		StunTime = TimeResult;
	}

	/// <summary>
	/// S H O C K _ Setting.
	/// </summary>
	/// <param name="TimeResult">Time result.</param>
	public void Shock_Setting(float TimeResult)
	{
		if(AraleSkillCheck || SenbeModeCheck ||
		   UnitIndex == 0
		   || BossCheck)
			return;
		Unit_Img.renderer.enabled=true;

		// Same rule as stun: the shock effect is made once and later calls only reset ShockTime.
		if(ShockTime == 0f)
		{
			Debug.Log("감전효과 시간 값" + TimeResult);
			Shock_Effect_OJ_Index = MainPlayScript.Effect_Make(6,new Vector3(Unit_Transform.transform.position.x,Unit_Transform.transform.position.y+5,Unit_Transform.transform.position.z-1),Unit_Transform,TimeResult,0f);
			SoundEFF_Script._I.Play(66);
		}
		ShockTime = TimeResult;
	}

	/// <summary>
	/// 유닛 넉백 효과 설정
	/// </summary>
	/// <param name="TimeResult">Time result.</param>
	public void KnockBack_Setting(float TimeResult,float DistanceResult)
	{
		if(AraleSkillCheck || SenbeModeCheck
		   || UnitIndex == 0
		   || BossCheck)
			return;
		Unit_Img.renderer.enabled=true;
		KnockBackTime = TimeResult;
		KnockBackDistace = DistanceResult;
		SoundEFF_Script._I.Play(66);
	}

	/// <summary>
	/// 유닛 넉백 효과 설정
	/// </summary>
	/// <param name="TimeResult">Time result.</param>
	public void KnockBack_BossSetting(float TimeResult,float DistanceResult)
	{
		// Unlike KnockBack_Setting, this version also affects Arale and units during Arale's
		// skill.
		if(SenbeModeCheck
		   || BossCheck)
			return;
		Unit_Img.renderer.enabled=true;
		KnockBackTime = TimeResult;
		KnockBackDistace = DistanceResult;
		SoundEFF_Script._I.Play(66);
	}

	/// <summary>
	/// S K I L L _ D A M A G E _ O P E R A T I O N. 
	/// </summary>
	private void Skill_Damage_Operation()
	{
		if(DotDamage == 0)
			return;
		// Damage over time hits once per full second of accumulated time, and each hit goes
		// through the full damage path, including the floor of 1 and death handling.
		DotDamageTime += Time.deltaTime;

		// 체크시간이 1초가 넘으면
		if(DotDamageTime >= 1f)
		{
			DotDamageTime = 0f; // 도트데미지 체크시간 초기화
			ATK_Damage_Operation(DotDamage);
		}
	}

	/// <summary>
	/// H I D E _ T I M E _ O P E R A T I O N.
	/// </summary>
	private void Hide_Time_Operation()
	{
		// 은신일시 상태도 확인하기
		if(Hide_Count == 0 || Hide_Count == 2)
			return;

		// 은신에 있다면 투명하게 하기
		Unit_Img.SetColor(new Color(1f,1f,1f,0.3f));
		
		Hide_Time -= Time.deltaTime;
		// 시간을 체크해서 제거
		if(Hide_Time <= 0f)
		{
			Hide_Time = 0f; // 은신이 끝났으니 시간 초기화
			Hide_Count = 2; // 은신캔슬 타고 상태로 변경 시켜서 다시 은신되는 버그 없애기
			Unit_Img.SetColor(new Color(1f,1f,1f,1f)); // 투명효과 해제
		}
	}

	/// <summary>
	/// 유닛 사망 관련
	/// </summary>
	private void Die_Operation()
	{
		if(!Die_Check)
			return;

		// 체력이 0이면
		// 유닛의 사망 에니메이션을 아직 재생이 안되었을 경우 에니메이션 재생해줘
		if(AniKind != AniState.Die)
		{
			AniPlay(AniState.Die);

			// 유닛 사망했을 때 사망 사운드 효과
			if(!MainPlayScript.Endless_Stage_Check)
			{
				if(UnitIndex == 97
				   || UnitIndex == 93
				   || UnitIndex == 98
				   || UnitIndex == 94
				   || UnitIndex == 99
				   || UnitIndex == 100
				   || UnitIndex == 95
				   || UnitIndex == 96
				   || UnitIndex == 101
				   || UnitIndex == 102)
					SoundEFF_Script._I.Play(19);
			}
			if(MainPlayScript.BossCharMakeCheck)
			{
				// The scan does not stop at the first match, so a duplicate index also clears the
				// flag.
				for(int i = 0;i < MainPlayScript.BossCharIndex.Length;i++)
				{
					if(MainPlayScript.BossCharIndex[i] == UnitIndex)
					{
						MainPlayScript.BossCharMakeCheck = false;
					}
				}
			}
		}

		// 아랄일때는 오로라 까지 종료
		if(UnitIndex == 0)
			Arale_Aurora_Img.renderer.enabled = false;

		if(!ScreenOut_Check)
		{
			// 이동 정지 시키게 만들기
			if(AniIndex == 0){
				JumpMoveUnitPos_Setting();
			}
			else{
				// 유닛 사망 에니메이션이 진행중일 때 사멸되기전 날라가는거
				if((AniData[UnitIndex][(int)AniKind].Length-3) > AniIndex)
				{
					if(UnitIndex <= 12 || SenbeModeCheck)
					{
						// The drift speed is 100 minus three per death frame, so a 10-frame death
						// animation moves 70 units per second; units with index 12 or lower and
						// Senbe mode drift the opposite way (negative x) from enemies.
						Unit_Img.transform.Translate(Time.deltaTime*-(100-AniData[UnitIndex][(int)AniKind].Length*3),0,0);
					}
					else if(UnitIndex == 97
					        || UnitIndex == 93
					        || UnitIndex == 98
					        || UnitIndex == 94
					        || UnitIndex == 99
					        || UnitIndex == 100
					        || UnitIndex == 95
					        || UnitIndex == 96
					        || UnitIndex == 101
							|| UnitIndex == 102){
						Unit_Img.transform.Translate(Time.deltaTime*(200-AniData[UnitIndex][(int)AniKind].Length*3),0,0);
					}
					else
					{
						Unit_Img.transform.Translate(Time.deltaTime*(100-AniData[UnitIndex][(int)AniKind].Length*3),0,0);
					}
					
					HP_Gauge_BG_Img.renderer.enabled = false;
					HP_Gauge_Img.renderer.enabled = false;
					
					Die_AniCount_0 += Time.deltaTime;
					if(Die_AniCount_0 >= 0.1f)
					{
						Die_AniCount_0 = 0;
						// Toggling between 0 and 1 every 0.1 seconds makes the unit and its
						// distance marker blink at 5 Hz while the death animation plays.
						Die_AniCount_1 ^= 1;
						if(Die_AniCount_1 == 0)
						{
							Unit_Img.renderer.enabled=false;
							Distace_Point.renderer.enabled=false;
						}else{
							Unit_Img.renderer.enabled=true;
							Distace_Point.renderer.enabled=true;
						}
					}
					
					// 폭발 이펙트 생성
					// 유닛 사망 에니메이션 진행중일 때 이펙트가 한번만 생성되도록 만들기
					if(!Die_AniEffectCheck)
					{
						// This matches exactly one frame, four before the end, and the flag stops
						// the explosion and sound from repeating if that frame lasts several
						// updates.
						if(AniData[UnitIndex][(int)AniKind].Length-4 == AniIndex)
						{
							Die_AniEffectCheck = true;
							
							// 유닛 사라짐과 동시 폭발 이펙트 생성
							MainPlayScript.Effect_Make(10,
							                           new Vector3(Unit_Transform.position.x,Unit_Transform.position.y+5,Unit_Transform.position.z),
							                           null,0f,0f);
							// 유닛 사망 사운드 효과
							if(UnitIndex <= 12){
								SoundEFF_Script._I.Play(27);
							}else{
								SoundEFF_Script._I.Play(63);
							}
						}
					}
				}else if((AniData[UnitIndex][(int)AniKind].Length-1) == AniIndex) // 유닛 사망 에니메이션 보고 있을 떄
				{
					// 유닛 사망[건물 제외] 시 골드, 경험치 획득
					// 아랄제외하고 졸개들
					if(UnitIndex > 12)
					{
						
						// 유닛 사망시 친구들 효과 중에 골드 획득 효과 받게 되 있으면 계산
						float Friend_Ability_Value = 0f;
						for(int i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length; i++)
						{
							if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == 2) // 장착 칩세트 아이템과 현재 친구 아이템이 맞게 나오면 계산
							{
								// Each chipset slot holding item 2 applies its bonus one after
								// another, so two such slots compound the gold.
								Friend_Ability_Value = (_G._I.ItemData[1,1] + _G._I.ItemData[1,2]*(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i]+MainPlayScript.Ability_Chipset_Up)) * 0.01f;
								SetGold += (int)(SetGold * Friend_Ability_Value);
							}
						}

						// 어빌리티 골드 획득량 증가 적용
						Friend_Ability_Value = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[1]*_G._I.AbilityData[1,3]*0.01f;
						// The ability bonus is applied on top of the chipset-boosted gold, so it
						// compounds; the int casts truncate, so small rewards may gain nothing.
						SetGold += (int)(SetGold * Friend_Ability_Value);

						// 무한모드일 경우 보상 0.1배로 깎기
						if(MainPlayScript.Endless_Stage_Check)
						{
							// The 0.1 cut comes after the bonuses, for example 35 gold becomes 3.
							SetGold = (int)(SetGold*0.1f);
							SetExp = (int)(SetExp*0.1f);
						}
						
						// 미션 모드 보상 4배
						if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0 || MainPlayScript.Endless_Stage_Check)
						{
							MainPlayScript.StageClearGetGold += SetGold;
							MainPlayScript.Arale_LevelUp_Check(SetExp);
						}else{
							MainPlayScript.StageClearGetGold += SetGold*4;
							MainPlayScript.Arale_LevelUp_Check(SetExp*4);
						}
						
						// 유닛 죽을 경우 문제가 되는 미션은 테이블 유닛풀에서 추출한거니까 대입
						MainPlayScript.RandomClearCheck(MaxHP);
						MainPlayScript.Endless_ClearCheck(MaxHP); // 무한모드 보스 체력까이는 % 계산하기 위해 체크
					}

					// 스테이지 클리어 관련
					if(!MainPlayScript.Endless_Stage_Check)
					{
						// 일반 스테이지 보스 사망
						if(UnitIndex == 97
						   || UnitIndex == 93
						   || UnitIndex == 98
						   || UnitIndex == 94
						   || UnitIndex == 99
						   || UnitIndex == 100
						   || UnitIndex == 95
						   || UnitIndex == 96
						   || UnitIndex == 101
						   || UnitIndex == 102)
						{
							MainPlayScript.PlayEndCheck(2);
						}
					}else{
						// 무한모드 보스 유닛 구분
						if(UnitIndex == 97
						   || UnitIndex == 93
						   || UnitIndex == 98
						   || UnitIndex == 94
						   || UnitIndex == 99
						   || UnitIndex == 100
						   || UnitIndex == 95
						   || UnitIndex == 96
						   || UnitIndex == 101
						   || UnitIndex == 102)
						{
							MainPlayScript.Endless_Wave_BossState = 2;
						}
					}
					
					// 초기화
					Unit_Img.renderer.enabled = true;
					Distace_Point.renderer.enabled=true;
					// 유닛 완전히 삭제
					Destroy_Check = true;

					// When Arale or Senbe dies, play ends; other units are just removed.
					if(UnitIndex == 0 || SenbeModeCheck)
						MainPlayScript.PlayEndCheck(0);
				}			
			}
			
		}else{ // 화면 밖으로 날라갈때 튕기기
			// Both speeds at zero mark the first frame of flying off screen, so the random speeds
			// and the sound are set only once.
			if(ScreenOutSpeed[0] == 0f && ScreenOutSpeed[1] == 0f)
			{
				// The integer Range overload returns 150 to 199.
				ScreenOutSpeed[0] = Random.Range(150,200);
				ScreenOutSpeed[1] = Random.Range(150,200);
				// 게임 승리뜰 때 승리 사운드
				SoundEFF_Script._I.Play(3);
			}
			// As with the death drift, units with index 12 or lower fly off to the left.
			if(UnitIndex <= 12)
			{
				Unit_Img.transform.Translate(Time.deltaTime*-ScreenOutSpeed[0],Time.deltaTime*ScreenOutSpeed[1],0);
			}else{
				Unit_Img.transform.Translate(Time.deltaTime*ScreenOutSpeed[0],Time.deltaTime*ScreenOutSpeed[1],0);
			}
			
			HP_Gauge_BG_Img.renderer.enabled = false;
			HP_Gauge_Img.renderer.enabled = false;
			
			// 유닛 사라지는 순간
			AniIndex = -1;
			// AniIndex is forced to -1 every frame and set to the last death frame only once the
			// image's local y reaches 250, so the removal check below fires only after the unit
			// has flown that high.
			if(Unit_Img.transform.localPosition.y >= 250)
			{
				AniIndex = (AniData[UnitIndex][(int)AniKind].Length-1);
			}
			
			// 유닛 사라지면 완전히 유닛 삭제시키기
			if((AniData[UnitIndex][(int)AniKind].Length-1) == AniIndex)
			{
				Destroy_Check = true;
				if(UnitIndex == 0)
					MainPlayScript.PlayEndCheck(0);
			}
		}
	}
}
