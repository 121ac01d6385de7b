/*
 * Sets up one battle unit's stats and start position from the shared data tables and save slot,
 * chosen by its index, then drives it each frame. The index bands are: 0 for the lead unit, 1–12
 * for player units from UnitData, 13–92 for enemies from EnemyData, 93–102 for bosses from
 * EnemyBossData, 103–107 for stage units with HP taken from StageData, and 1000/1001 for the two
 * bases. Update runs the per-frame steps in a fixed order over fields that CharInit fills.
 * Aurora_Distance_Operation rebuilds the stats of player units 1–12 from the tables every frame
 * and then adds the aurora bonuses.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{
	#region StartUpdate
	void Start ()
	{
	
	}
	
	void Update ()
	{
		// Returning here skips every step, including all Time.deltaTime timers, so animation,
		// healing and attack timing stay frozen while either flag is set.
		if(_G._I.Main_Operation || MainPlayScript.GamePlayStopCheck == true)
		{
			return;
		}
		// While MainPlayScript.Arale_Move_Check holds, unit 0's attack state is cleared at the
		// start of every frame before the attack steps below run.
		if(UnitIndex == 0)
		{
			if(MainPlayScript.Arale_Move_Check == true)
			{
				Atk_Check				= false;
				Atk_Operation_Check		= false;
				Atk_Index				= -1;
			}
		}
		// Auto-heal runs before Aurora_Distance_Operation, so the AuroraCheck it reads is the
		// value set on the previous frame.
		Unit_AutoHP_Operation();
		AuroraAni_Operation();
		Aurora_Distance_Operation();
		Atk_Distance_Operation();
		Move_Operation();
		Senbe_Operation();
		CharPlayAni();
		Atk_EffectAni_Operation();
		Atk_Operation();
		Skill_Damage_Operation();
		Hide_Time_Operation();
		Die_Operation();
	}
	#endregion
	
	#region 데이터 초기화 ● CharInit(int Char_Index)
	public void CharInit (int Char_Index)
	{
		// A WM_Mode_Check of 0 in the save slot means normal mode; any other value means hard
		// mode.
		if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0)//기본모드
		{
			HardModeCheck = false;
		}
		else//하드모드
		{
			HardModeCheck = true;
		}
		// In the endless stage the save setting is ignored: hard mode applies only once
		// Endless_Wave_TotalCount reaches 100.
		if(MainPlayScript.Endless_Stage_Check == true)//무한의탑
		{
			HardModeCheck = false;
			if(MainPlayScript.Endless_Wave_TotalCount >= 100)
			{
				HardModeCheck = true;
			}
		}

		//	20스테이지 진행시 제로의 상위 보정치
		int ZeroHardUp = 1;
		// NowStage/20 is integer division, so each 20 stages form one world. In hard mode stages
		// 0–19 get 12, 20–39 get 11, 40–59 get 8, 60–79 get 3 and 80–99 get 2. For example, stage
		// 45 gives 45/20 = 2 and a multiplier of 8. Normal mode and stages from 100 up keep 1.
		if(HardModeCheck == true)
		{
			if(MainPlayScript.NowStage/20 == 0)//월드 0
			{
				ZeroHardUp = 12;
			}
			else if(MainPlayScript.NowStage/20 == 1)//월드 1
			{
				ZeroHardUp = 11;
			}
			else if(MainPlayScript.NowStage/20 == 2)//월드 2
			{
				ZeroHardUp = 8;
			}
			else if(MainPlayScript.NowStage/20 == 3)//월드 3
			{
				ZeroHardUp = 3;
			}
			else if(MainPlayScript.NowStage/20 == 4)//월드 4
			{
				ZeroHardUp = 2;
			}
		}
		
		//	유닛의 라인 배치 기준 위치값
		float[,] Pos_Line = new float[,]
		{
			{ -49, -37 },
			{ -37, -25 },
			{ -25, -13 },
			{ -13, -1 }
		};
		
		UnitIndex = Char_Index;
		BossCheck = false;

		// The endless stage takes precedence. Otherwise stages where NowStage%20 == 4 (4, 24, 44…)
		// move both limits. In all other cases PlayerUnitEndXPos and EnemyStartXPos keep whatever
		// values they already hold.
		if(MainPlayScript.Endless_Stage_Check == true)//무한의탑
		{
			PlayerUnitEndXPos = 235f;
		}
		else if(MainPlayScript.NowStage%20 == 4)//보스전투
		{
			PlayerUnitEndXPos = -60f;
			EnemyStartXPos = 50f;
		}

		
		//	#0 아랄 초기화
		if(UnitIndex == 0)
		{
			// Range is scaled to 80% of the table value. Delay is scaled by 0.01, so a table value
			// of 150 becomes 1.5.
			Speed					= _G._I.AraleData[15];
			Atk_Distacne			= _G._I.AraleData[3]*0.8f;
			Atk_delay				= _G._I.AraleData[2]*0.01f;
			
			
			// Every chipset slot holding id 5 adds its own amount, so duplicates stack. The amount
			// is ItemData[4,1] plus ItemData[4,2] times (slot grade + Ability_Chipset_Up).
			for (int z=0; z<_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length; z++)
			{
				if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[z] == 5)//이속
				{
					Speed += _G._I.ItemData[4,1] + (_G._I.ItemData[4,2] * (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[z] + MainPlayScript.Ability_Chipset_Up));
				}
			}
			//	이동속도 보너스1
			float 보너스1 = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[4] * _G._I.AbilityData[4,3] * 0.01f;
			// The bonus is a percentage: grade × AbilityData[4,3] × 0.01. For example, grade 3 at
			// 5 per grade gives 0.15, and a speed of 20 gains (int)3. It is applied after the
			// chipset bonus, so it scales that bonus too.
			Speed += (int)(Speed*보너스1);

			// HP, attack and defence go through the shared helper so that Arale_LevelUp_Setting
			// can redo them later.
			Arale_HP_ATK_DEF_Setting();

			// Each Pos_Line row is a vertical lane given as {min, max}. Unit 0 uses row 1's upper
			// bound, -25, offset by Distace_Point's local y.
			float Now_Line = Pos_Line[1,1]-Distace_Point.localPosition.y;
			MovePos(new Vector3(-250f, Now_Line, 0f));
			// The second call keeps x and y and sets depth from Distace_Point's world y, read
			// after the first call has placed the unit. The depth is z = y − 300, so a point at y
			// 10 gives z −290, and higher units get a larger z.
			MovePos(new Vector3(-250f, Now_Line, -(300f-Distace_Point.position.y)));

			AraleSkillCheck = false;

			// The aurora grows 1% wide and 0.7% tall per ability point. For example, grade 2 at 10
			// per grade gives 20 points and a scale of (1.2, 1.14). The same values are kept in
			// AuroraScaleX/Y as the base for the pulse in AuroraAni_Operation.
			Arale_Aurora_Img.transform.localScale = new Vector3(1+(1*(_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[17] * _G._I.AbilityData[17,3] * 0.01f)),1+(1*(_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[17] * _G._I.AbilityData[17,3] * 0.007f)),1);
			AuroraScaleX = 1+(1*(_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[17] * _G._I.AbilityData[17,3] * 0.01f));
			AuroraScaleY = 1+(1*(_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[17] * _G._I.AbilityData[17,3] * 0.007f));
		}
		//	#1~12 유닛 초기화
		else if(UnitIndex <= 12)
		{
			// Table rows are UnitIndex-1, so unit 1 reads row 0. HP is base + per-level gain ×
			// (level − 1): level 1 gives the base value, and level 4 with gain 10 adds 30.
			MaxHP				= _G._I.UnitData[UnitIndex-1, 4] + (_G._I.UnitData[UnitIndex-1, 7] * (_G._I.SaveData[_G._I.Slot_Index].Unit_Level[UnitIndex-1]-1));
			Speed				= _G._I.UnitData[UnitIndex-1, 17];
			Atk_Distacne		= _G._I.UnitData[UnitIndex-1, 9]*0.8f;
			Unit_ATK_Init();
			Def_Result			= _G._I.UnitData[UnitIndex-1, 3] + (_G._I.UnitData[UnitIndex-1, 6] * (_G._I.SaveData[_G._I.Slot_Index].Unit_Level[UnitIndex-1]-1));
			Atk_delay			= _G._I.UnitData[UnitIndex-1, 8]*0.01f;
			SkillCheckResult	= _G._I.UnitData[UnitIndex-1, 19];
				
			
			// UnitData column 24 picks the lane row, which must be 0–3 to fit Pos_Line. The y is a
			// random float inside that lane's band, and the start x is -320.
			float Now_Line = Random.Range(Pos_Line[_G._I.UnitData[UnitIndex-1, 24],0], Pos_Line[_G._I.UnitData[UnitIndex-1, 24],1]) - Distace_Point.localPosition.y;
			MovePos(new Vector3(-320f, Now_Line, 0f));
			MovePos(new Vector3(-320f, Now_Line, -(300f-Distace_Point.position.y)));
			
			// Units 1–12 pulse their aurora from scale 1. They get no ability-based scaling,
			// unlike unit 0.
			AuroraScaleX = 1;
			AuroraScaleY = 1;
		}
		//	#13~92 적 유닛 초기화
		else if(UnitIndex >= 13 && UnitIndex <= 92)
		{
			// Enemy rows are UnitIndex-13. HP, attack and defence are multiplied by ZeroHardUp,
			// but gold and experience are not.
			MaxHP				= _G._I.EnemyData[UnitIndex-13, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyData[UnitIndex-13, 12];
			Atk_Distacne		= _G._I.EnemyData[UnitIndex-13, 4]*0.8f;
			Atk_Result			= _G._I.EnemyData[UnitIndex-13, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyData[UnitIndex-13, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyData[UnitIndex-13, 3]*0.01f;
			SetGold				= _G._I.EnemyData[UnitIndex-13, 13];
			SetExp				= _G._I.EnemyData[UnitIndex-13, 14];
			

			// EnemyData column 15 is the lane row. The value 3 is handled separately because
			// Pos_Line only has rows 0–2 besides it.
			if(_G._I.EnemyData[UnitIndex-13, 15] != 3)
			{
				float Now_Line = Random.Range(Pos_Line[_G._I.EnemyData[UnitIndex-13, 15],0], Pos_Line[_G._I.EnemyData[UnitIndex-13, 15],1]) - Distace_Point.localPosition.y;
				MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
				MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
			}
			else
			{
				//잠겨있는 유닛 예외
				if(UnitIndex == 85 || UnitIndex == 91)
				{
					// Indices 85 and 91 start at a local y of 0 less the point offset, with a
					// fixed depth of 50.
					float Now_Line = 0-Distace_Point.localPosition.y;
					MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
					MovePos(new Vector3(EnemyStartXPos, Now_Line, 50f));
				}
				else
				{
					// The integer Random.Range excludes its upper bound, so XXX is 0–12. The y
					// offset is then -8..4 and z = -8 + 5·XXX runs from -8 to 52. For example, XXX
					// = 2 gives y offset -6 and z 2.
					int XXX = Random.Range(0, 13);
					float Now_Line = (-8+XXX)-Distace_Point.localPosition.y;
					MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
					MovePos(new Vector3(EnemyStartXPos, Now_Line, (-8+(XXX*5))));
				}
			}
		}
		//	#93 적 보스1 초기화
		else if(UnitIndex == 93)
		{
			// Boss indices map to EnemyBossData rows out of order: 93→1, 94→3, 95→6, 96→7, 97→0,
			// 98→2, 99→4, 100→5, 101→8, 102→9. Each boss sets BossCheck and stands 2 above lane
			// row 1's upper bound. Boss 100 uses 4 instead, and boss 101 uses y 0 with depth 50.
			MaxHP				= _G._I.EnemyBossData[1, 2] * ZeroHardUp;
			Speed				= _G._I.EnemyBossData[1, 12];
			Atk_Distacne		= _G._I.EnemyBossData[1, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[1, 0] * ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[1, 1] * ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[1, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[1, 13];
			SetExp				= _G._I.EnemyBossData[1, 14];
			BossCheck			= true;
			
			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#94 적 보스2 초기화
		else if(UnitIndex == 94)
		{
			MaxHP				= _G._I.EnemyBossData[3, 2] * ZeroHardUp;
			Speed				= _G._I.EnemyBossData[3, 12];
			Atk_Distacne		= _G._I.EnemyBossData[3, 4] * 0.8f;
			Atk_Result			= _G._I.EnemyBossData[3, 0] * ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[3, 1] * ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[3, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[3, 13];
			SetExp				= _G._I.EnemyBossData[3, 14];
			BossCheck			= true;
			
			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#95 적 보스3 초기화
		else if(UnitIndex == 95)
		{
			MaxHP				= _G._I.EnemyBossData[6, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyBossData[6, 12];
			Atk_Distacne		= _G._I.EnemyBossData[6, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[6, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[6, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[6, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[6, 13];
			SetExp				= _G._I.EnemyBossData[6, 14];
			BossCheck			= true;
			
			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#96 적 보스4 초기화
		else if(UnitIndex == 96)
		{
			MaxHP				= _G._I.EnemyBossData[7, 2] * ZeroHardUp;
			Speed				= _G._I.EnemyBossData[7, 12];
			Atk_Distacne		= _G._I.EnemyBossData[7, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[7, 0] * ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[7, 1] * ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[7, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[7, 13];
			SetExp				= _G._I.EnemyBossData[7, 14];
			BossCheck			= true;

			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#97 적 보스5 초기화
		else if(UnitIndex == 97)
		{
			MaxHP				= _G._I.EnemyBossData[0, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyBossData[0, 12];
			Atk_Distacne		= _G._I.EnemyBossData[0, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[0, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[0, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[0, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[0, 13];
			SetExp				= _G._I.EnemyBossData[0, 14];
			BossCheck			= true;

			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#98 적 보스6 초기화
		else if(UnitIndex == 98)
		{
			MaxHP				= _G._I.EnemyBossData[2, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyBossData[2, 12];
			Atk_Distacne		= _G._I.EnemyBossData[2, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[2, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[2, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[2, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[2, 13];
			SetExp				= _G._I.EnemyBossData[2, 14];
			BossCheck			= true;
			
			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#99 적 보스7 초기화
		else if(UnitIndex == 99)
		{
			MaxHP				= _G._I.EnemyBossData[4, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyBossData[4, 12];
			Atk_Distacne		= _G._I.EnemyBossData[4, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[4, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[4, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[4, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[4, 13];
			SetExp				= _G._I.EnemyBossData[4, 14];
			BossCheck			= true;
			
			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#100 적 보스8 초기화
		else if(UnitIndex == 100)
		{
			MaxHP				= _G._I.EnemyBossData[5, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyBossData[5, 12];
			Atk_Distacne		= _G._I.EnemyBossData[5, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[5, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[5, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[5, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[5, 13];
			SetExp				= _G._I.EnemyBossData[5, 14];
			BossCheck			= true;
			
			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+4;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#101 적 보스9 초기화
		else if(UnitIndex == 101)
		{
			MaxHP				= _G._I.EnemyBossData[8, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyBossData[8, 12];
			Atk_Distacne		= _G._I.EnemyBossData[8, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[8, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[8, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[8, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[8, 13];
			SetExp				= _G._I.EnemyBossData[8, 14];
			BossCheck			= true;

			float Now_Line = 0-Distace_Point.localPosition.y;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 50f));
		}
		//	#102 적 보스10 초기화
		else if(UnitIndex == 102)
		{
			MaxHP				= _G._I.EnemyBossData[9, 2]*ZeroHardUp;
			Speed				= _G._I.EnemyBossData[9, 12];
			Atk_Distacne		= _G._I.EnemyBossData[9, 4]*0.8f;
			Atk_Result			= _G._I.EnemyBossData[9, 0]*ZeroHardUp;
			Def_Result			= _G._I.EnemyBossData[9, 1]*ZeroHardUp;
			Atk_delay			= _G._I.EnemyBossData[9, 3]*0.01f;
			SetGold				= _G._I.EnemyBossData[9, 13];
			SetExp				= _G._I.EnemyBossData[9, 14];
			BossCheck			= true;
			
			float Now_Line = (Pos_Line[1,1]-Distace_Point.localPosition.y)+2;
			MovePos(new Vector3(EnemyStartXPos, Now_Line, 0f));
			MovePos(new Vector3(EnemyStartXPos, Now_Line, -(300f-Distace_Point.position.y)));
		}
		//	#1000 적 본부
		else if(UnitIndex == 1000)
		{
			// The enemy base's HP comes from StageData column 3 for the current stage, times
			// ZeroHardUp. It has no movement or attack, and BaseUnitDieCheck starts false here.
			MaxHP				= _G._I.StageData[MainPlayScript.NowStage, 3]*ZeroHardUp;
			Speed				= 0;
			Atk_Distacne		= 0f;
			Atk_Result			= 0;
			Def_Result			= 0;
			Atk_delay			= 0f;
			SkillCheckResult	= 0f;
			BaseUnitCheck		= true;
			BaseUnitDieCheck	= false;

			BaseAniCheck		= false;
			BaseAniTime			= 0f;
			BaseAniCount_0		= 0;
			BaseAniCount_1		= 0f;
			
			MovePos(new Vector3(EnemyBaseXpos, EnemyBaseYpos, -2f));
		}
		//	#1001 내 본부
		else if(UnitIndex == 1001)
		{
			// The own base has a fixed HP and starts with BaseUnitDieCheck true. It is placed at
			// the same EnemyBaseXpos/EnemyBaseYpos fields as index 1000.
			MaxHP				= 9999999;
			Speed				= 0;
			Atk_Distacne		= 0f;
			Atk_Result			= 0;
			Def_Result			= 0;
			Atk_delay			= 0f;
			SkillCheckResult	= 0f;
			BaseUnitCheck		= true;
			BaseUnitDieCheck	= true;

			BaseAniCheck		= false;
			BaseAniTime			= 0f;
			BaseAniCount_0		= 0;
			BaseAniCount_1		= 0f;
			
			MovePos(new Vector3(EnemyBaseXpos, EnemyBaseYpos, -2f));
		}
		//	적 센베유닛 초기화
		else if(UnitIndex == 103 || UnitIndex == 104 || UnitIndex == 105 || UnitIndex == 106 || UnitIndex == 107)
		{
			// In hard mode, HP is stage HP × 18, 15, 8, 2 or 1.5 for worlds 0–4, truncated to int.
			// A hard-mode stage of 100 or more matches no branch and leaves MaxHP at its previous
			// value. Normal mode uses the stage HP unchanged.
			if(HardModeCheck == true)
			{
				//	0 월드
				if(MainPlayScript.NowStage/20 == 0)
				{
					MaxHP	= (int)(_G._I.StageData[MainPlayScript.NowStage, 3] * 18f);
				}
				//	1 월드
				if(MainPlayScript.NowStage/20 == 1)
				{
					MaxHP	= (int)(_G._I.StageData[MainPlayScript.NowStage, 3] * 15f);
				}
				//	2 월드
				if(MainPlayScript.NowStage/20 == 2)
				{
					MaxHP	= (int)(_G._I.StageData[MainPlayScript.NowStage, 3] * 8f);
				}
				//	3 월드
				if(MainPlayScript.NowStage/20 == 3)
				{
					MaxHP	= (int)(_G._I.StageData[MainPlayScript.NowStage, 3] * 2f);
				}
				//	4 월드
				if(MainPlayScript.NowStage/20 == 4)
				{
					MaxHP	= (int)(_G._I.StageData[MainPlayScript.NowStage, 3] * 1.5f);
				}
			}
			else
			{
				MaxHP	= _G._I.StageData[MainPlayScript.NowStage, 3];
			}

			// These units take a shared speed and no attack. They start at x -370 on lane row 2's
			// upper bound, behind the player units.
			Speed				= _G._I.SenbeUnitSpeed;
			Atk_Distacne		= 0f;
			Atk_Result			= 0;
			Def_Result			= 0;
			Atk_delay			= 0f;
			SkillCheckResult	= 0f;

			SenbeModeCheck		= true;
			SenbeMoveStopTime	= 0f;
			SenbeEndLineCheck	= false;
			
			float Now_Line = Pos_Line[2,1]-Distace_Point.localPosition.y;
			MovePos(new Vector3(-370f, Now_Line, 0f));
			MovePos(new Vector3(-370f, Now_Line, -(300f-Distace_Point.position.y)));
		}

		//	공중유닛 체크
		if(UnitIndex == 10 || UnitIndex == 11 || UnitIndex == 21 || UnitIndex == 26 || UnitIndex == 38 || UnitIndex == 44 ||
			UnitIndex == 49 || UnitIndex == 50 || UnitIndex == 56 || UnitIndex == 61 || UnitIndex == 72 ||
			UnitIndex == 25 || UnitIndex == 46 || UnitIndex == 30 || UnitIndex == 39 || UnitIndex == 59 || UnitIndex == 43 || UnitIndex == 88 ||
			UnitIndex == 45 || UnitIndex == 47 || UnitIndex == 48 || UnitIndex == 53 || UnitIndex == 54 || UnitIndex == 55 || UnitIndex == 63 ||
			UnitIndex == 64 || UnitIndex == 65 || UnitIndex == 68 || UnitIndex == 73 || UnitIndex == 79 || UnitIndex == 92 || UnitIndex == 98 ||
			UnitIndex == 102 || UnitIndex == 104 || UnitIndex == 107)
		{
			// The listed indices include player, enemy, boss (98, 102) and stage (104, 107) units.
			// The heights are captured after positioning. Units 10 and 11 also record their aurora
			// image height.
			JumpMoveUnitCheck = true;
			JumpMove[0] = Unit_Img.transform.position.y;
			JumpMove[1] = Distace_Point.position.y;
			if(UnitIndex == 10 || UnitIndex == 11)
			{
				JumpMove[2] = Arale_Aurora_Img.transform.position.y;
			}
		}

		//	유닛 활동준비
		HP_Gauge_BG_Img.renderer.enabled = false;
		// Both gauges start hidden, and HP_Gauge_Setting reveals them on its first call for a
		// non-base unit.
		HP_Gauge_Img.renderer.enabled = false;
		NowHP = MaxHP;
		// At full HP the gauge width is 25, and it shrinks in proportion to NowHP/MaxHP.
		HP_Gauge_Img.SetSize((NowHP*25/MaxHP), 2);
		// Bases skip AniPlay; CharPlayAni drives their animation from BaseAniCheck instead.
		if(BaseUnitCheck == false)
		{
			AniPlay(AniState.Stand);
		}
		if(Atk_Distacne != 0)
		{
			// Every non-zero range gets a random ±1.5, so units of the same type stop at slightly
			// different distances. Bases and stage units keep 0.
			Atk_Distacne = Atk_Distacne + Random.Range(-1.5f, 1.5f);
		}
		// Clears attack, death and status flags, so state left on the object from before this call
		// does not carry into the new unit.
		Atk_Check				= false;
		Atk_Operation_Check		= false;
		Atk_Index				= -1;
		Die_Check				= false;
		Wait_Check				= false;
		Destroy_Check			= false;

		Unit_5_KnockBackCheck	= false;

		Unit_6_StunCheck		= false;

		Unit_8_KnockBackCheck	= false;

		Unit_9_KnockBackCheck	= false;

		Unit_10_ShockCheck		= false;

		Unit_11_StunCheck		= false;

		Unit_12_StunCheck		= false;

		Shock_EffectXpos		= -1f;
		Shock_RollTime			= 0f;
	}
	
	private void Arale_HP_ATK_DEF_Setting()
	{
		// Unit 0 scales with the save slot's Char_Level as base + gain × (level − 1). Speed and
		// range are not touched here.
		MaxHP			= _G._I.AraleData[6] + (_G._I.AraleData[7] * (_G._I.SaveData[_G._I.Slot_Index].Char_Level-1));
		Atk_Result		= _G._I.AraleData[0] + (_G._I.AraleData[1] * (_G._I.SaveData[_G._I.Slot_Index].Char_Level-1));
		Def_Result		= _G._I.AraleData[4] + (_G._I.AraleData[5] * (_G._I.SaveData[_G._I.Slot_Index].Char_Level-1));
		
		for (int z=0; z<_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length; z++)
		{
			// Each slot with chipset id 3 adds HP. This happens before the percentage bonus below,
			// so that bonus also scales chipset HP.
			if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[z] == 3)//체력
			{
				MaxHP += _G._I.ItemData[2,1] + (_G._I.ItemData[2,2] * (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[z] + MainPlayScript.Ability_Chipset_Up));
			}
		}
		//	체력 보너스
		float 보너스 = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[2] * _G._I.AbilityData[2,3] * 0.01f;
		// For example, a MaxHP of 500 with ability 2 at 3 points × 5 gives 0.15, and MaxHP becomes
		// 575.
		MaxHP += (int)(MaxHP*보너스);

		//	공격력 보너스
		보너스 = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[20] * _G._I.AbilityData[20,3] * 0.01f;
		Atk_Result += (int)(Atk_Result*보너스);
	}

	/// <summary>
	/// Called on level-up: it recomputes HP, attack and defence from the new level, then refills HP
	/// and redraws the gauge.
	/// </summary>
	public void Arale_LevelUp_Setting()
	{
		Arale_HP_ATK_DEF_Setting();
		NowHP				= MaxHP;
		HP_Gauge_Img.SetSize((NowHP*25/MaxHP), 2);
	}
	
	private void Unit_ATK_Init()
	{
		// Only indices 1–12 get attack from UnitData; any other index leaves Atk_Result unchanged.
		if(UnitIndex > 0 && UnitIndex < 13)
		{
			Atk_Result		= _G._I.UnitData[UnitIndex-1, 2] + (_G._I.UnitData[UnitIndex-1, 5] * (_G._I.SaveData[_G._I.Slot_Index].Unit_Level[UnitIndex-1]-1));
		}
	}
	#endregion
	
	#region 유닛 배치 이동 ● MovePos(Vector3 Pos)
	public void MovePos (Vector3 Pos)
	{
		// Sets the local position, so coordinates are relative to Unit_Transform's parent.
		Unit_Transform.localPosition = Pos;
	}
	#endregion
	
	#region HP게이지 관리 ● HP_Gauge_Setting()
	/// <summary>
	/// The gauge is revealed once, on the first call after CharInit, for non-base units; bases
	/// never show it. The width is redrawn on every call.
	/// </summary>
	public void HP_Gauge_Setting ()
	{
		if(HP_Gauge_BG_Img.renderer.enabled == false)
		{
			if(BaseUnitCheck == false)
			{
				HP_Gauge_BG_Img.renderer.enabled = true;
				HP_Gauge_Img.renderer.enabled = true;
			}
		}
		
		HP_Gauge_Img.SetSize((NowHP*25/MaxHP), 2);
	}
	#endregion
	
	#region 애니메이션 실행 ● AniPlay(AniState _AniState)
	/// <summary>
	/// Restarts the given state at frame 0 and shows it at once. AniData is indexed
	/// [UnitIndex][state][frame], so it needs an entry for this unit's index.
	/// </summary>
	public void AniPlay (AniState _AniState)
	{
		AniKind = _AniState;
		AniTime = 0;
		AniIndex = 0;
		Unit_Img.PlayAnim(AniData[UnitIndex][(int)AniKind][AniIndex]);
	}
	#endregion
	
	#region 애니메이션 재생 ● void CharPlayAni ()
	/// <summary>
	/// Base units animate only when index 1000 has BaseAniCheck set, so index 1001 never animates
	/// here. Other units advance one frame every 0.1 s and loop back to frame 0 after the last.
	/// </summary>
	private void CharPlayAni ()
	{
		//	본진 기지 전용 애니
		if(BaseUnitCheck == true)
		{
			//	적 본진 애니메이션
			if(BaseAniCheck == true && UnitIndex == 1000)
			{
				//	0 : 흔들림
				if(BaseAniCount_0 == 0)
				{
					// BaseAniCount_0 alternates between a jittered position (±0.5) and the rest
					// position.
					MovePos(new Vector3(EnemyBaseXpos+Random.Range(-0.5f, 0.5f), EnemyBaseYpos+Random.Range(-0.5f, 0.5f), -2f));
				}
				//	1 : 원상태
				else
				{
					MovePos(new Vector3(EnemyBaseXpos, EnemyBaseYpos, -2f));
				}
				
				BaseAniCount_1 += Time.deltaTime;
				// The XOR flips between 0 and 1 every 0.08 s, giving the shake its rhythm.
				if(BaseAniCount_1 >= 0.08f)
				{
					BaseAniCount_1 = 0;
					BaseAniCount_0 ^= 1;
				}
				
				// Image 1 shows for the first 0.2 s, then image 0. After 0.5 s the effect ends and
				// BaseAniCheck is cleared.
				if(BaseAniTime <= 0.2f)
				{
					Unit_Img.PlayAnim(1);
				}
				else
				{
					Unit_Img.PlayAnim(0);
				}
				BaseAniTime += Time.deltaTime;
				if(BaseAniTime >= 0.5f)
				{
					BaseAniTime = 0;
					BaseAniCheck = false;
				}
			}
		}
		//	일반 유닛 애니
		else
		{
			AniTime += Time.deltaTime;
			if(AniTime >= 0.1f)
			{
				AniTime = 0;
				
				if(++AniIndex >= AniData[UnitIndex][(int)AniKind].Length)
				{
					AniIndex = 0;
				}
				Unit_Img.PlayAnim(AniData[UnitIndex][(int)AniKind][AniIndex]);
			}
		}
	}
	#endregion
	
	#region 주인공 AutoHP ● Unit_AutoHP_Operation()
	private void Unit_AutoHP_Operation()
	{
		// Only indices below 13 heal, and only while unit 0 exists and is alive. If unit 0 dies,
		// all player units stop regenerating.
		if(UnitIndex >= 13 || MainPlayScript.PlayerUnit[0] == null || MainPlayScript.PlayerUnit[0].Die_Check == true)
		{
			return;
		}

		AutoHP_Time += Time.deltaTime;
		// Healing runs every 3 s. Unit 0 heals 30 plus each id-4 chipset's amount plus a flat
		// ability-3 amount.
		if(AutoHP_Time >= 3f)
		{
			AutoHP_Time = 0;
			int AutoPlus_HP = 30;
			
			//	주인공 AutoHP +30
			if(UnitIndex == 0)
			{
				for (int z=0; z<_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length; z++)
				{
					if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[z] == 4)//자동회복
					{
						AutoPlus_HP += _G._I.ItemData[3,1] + (_G._I.ItemData[3,2] * (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[z] + MainPlayScript.Ability_Chipset_Up));
					}
				}
				//	자동회복 보너스
				AutoPlus_HP = AutoPlus_HP + (_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[3] * _G._I.AbilityData[3,3]);
			}
			//	오로라(보조) 사거리 내에 있을때
			else if(AuroraCheck == true)
			{
				// Other player units heal a flat ability-18 amount, and only while inside the
				// aurora. Outside it they heal 0, but the timer still resets and the gauge is
				// still refreshed.
				AutoPlus_HP = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[18] * _G._I.AbilityData[18,3];
			}
			else
			{
				AutoPlus_HP = 0;
			}
			
			if(UnitIndex == 0)
			{
				print("주인공HP 회복 : "+AutoPlus_HP);
			}
			else
			{
				print("유닛("+UnitIndex+") HP 회복 : "+AutoPlus_HP);
			}
			// NowHP is capped at MaxHP afterwards.
			NowHP += AutoPlus_HP;
			if(NowHP >= MaxHP)
			{
				NowHP = MaxHP;
			}
			HP_Gauge_Setting();
		}
	}
	#endregion
	
	#region 오로라 이펙트 애니매이션 ● AuroraAni_Operation()
	/// <summary>
	/// Runs only for indices below 13 whose aurora image is visible. The scale grows from its base
	/// by up to 0.2 while alpha fades from 1 toward 0.5, restarting each second. At 0.5 s the scale
	/// is base + 0.1 and alpha is 0.75.
	/// </summary>
	private void AuroraAni_Operation()
	{
		if(UnitIndex < 13 && Arale_Aurora_Img != null && Arale_Aurora_Img.renderer.enabled == true)
		{
			AuroraAniTime += Time.deltaTime;
			if(AuroraAniTime >= 1f)
			{
				AuroraAniTime = 0;
			}
			
			Arale_Aurora_Img.transform.localScale = new Vector3(AuroraScaleX+AuroraAniTime*0.2f,AuroraScaleY+AuroraAniTime*0.2f,1);
			Arale_Aurora_Img.SetColor(new Color(1,1,1,1-(AuroraAniTime*0.5f)));
		}
	}
	#endregion
	
	#region 오로라 이펙트 범위 내에 있는지 체크 ● Aurora_Distance_Operation()
	private void Aurora_Distance_Operation()
	{
		// AuroraCheck is cleared every frame, so a unit loses the aurora as soon as it leaves
		// range. Unit 0 and enemies always stay false.
		AuroraCheck = false;
		if(UnitIndex > 0 && UnitIndex < 13 && MainPlayScript.PlayerUnit[0] != null)
		{
			Vector2 Point_A;
			Vector2 Point_B;
			float Distance;
			
			Point_A = new Vector2(Distace_Point.position.x, 0);
			Point_B = new Vector2(MainPlayScript.PlayerUnit[0].Distace_Point.position.x, 0);
			// Only the x distance counts. The radius is 40 × Arale_Aurora / 60, so an Arale_Aurora
			// of 60 gives 40 and 90 gives 60.
			Distance = Vector2.Distance(Point_A, Point_B);
			
			if(Distance <= 40f*MainPlayScript.Arale_Aurora/60f)
			{
				AuroraCheck = true;
			}
			
			// Speed, defence, delay and skill value are reset from the table every frame before
			// any bonus. This keeps bonuses from compounding, but it also overwrites any change
			// made to these fields since the last frame. Speed uses the base column with no level
			// scaling.
			Speed				= _G._I.UnitData[UnitIndex-1, 17];
			Def_Result			= _G._I.UnitData[UnitIndex-1, 3] + (_G._I.UnitData[UnitIndex-1, 6] * (_G._I.SaveData[_G._I.Slot_Index].Unit_Level[UnitIndex-1]-1));
			Atk_delay			= _G._I.UnitData[UnitIndex-1, 8]*0.01f;
			SkillCheckResult	= _G._I.UnitData[UnitIndex-1, 19];
						
			// This unit's own aurora image is shown only while it is in range, and
			// AuroraAni_Operation animates only while it is shown.
			Arale_Aurora_Img.renderer.enabled = false;
			if(AuroraCheck == true)
			{
				//	이동속도 보너스2
				float 보너스2 = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[12] * _G._I.AbilityData[12,3] * 0.01f;
				Speed = (int)(Speed + Speed*보너스2);
				
				//	방어력 보너스
				float 보너스 = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[14] * _G._I.AbilityData[14,3] * 0.01f;
				Def_Result = (int)(Def_Result + Def_Result*보너스);
				
				//	공격속도 보너스
				보너스 = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[15] * _G._I.AbilityData[15,3] * 0.01f;
				// The delay shrinks by the bonus fraction: a 1.5 delay with a 20% bonus becomes
				// 1.2.
				Atk_delay -= (Atk_delay*보너스);
				
				//	광역사거리 보너스
				보너스 = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[16] * _G._I.AbilityData[16,3] * 0.01f;
				// The skill value grows by the same kind of percentage, for example 10 with 30%
				// becomes 13.
				SkillCheckResult += (SkillCheckResult*보너스);
				
				Arale_Aurora_Img.renderer.enabled = true;
			}
		}
	}
	#endregion
}
