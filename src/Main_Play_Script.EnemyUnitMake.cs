/*
 * Spawns enemy units and visual effects from prefabs stored under Resources. Each one goes into
 * the first empty slot of a fixed-size array, EnemyUnit or Effect_OJ, which the rest of the class
 * reads. A spawn loads and instantiates the prefab, renames the clone after its slot, finds it
 * again by that name to get its script component, reparents it under a scene object and then calls
 * the component's init method. Enemy spawning also keeps a single-boss flag in BossCharMakeCheck,
 * shares the Enemy_MakeTime counter, and refreshes EnemyUnit_MaxCount so loops over enemies can
 * stop at the highest filled slot.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour {


#region Enemy_Unit



	/// <summary>
	/// Creates one enemy of the given Kind in the first free EnemyUnit slot. Kind must match a case
	/// of the switch below (13 to 102, 1000 or 1001). For any other value nothing is instantiated,
	/// and the name lookup after the switch has no object to take the component from. The method
	/// returns without spawning when a boss is already flagged and Kind is a boss, or when every
	/// slot is filled.
	/// </summary>
	void Enemy_Unit_Make(int Kind)
	{
		// Set only when this call asks for a boss while one is already flagged. It makes the
		// method return before a slot is looked for.
		bool BossCheck_fun=false;

		// BossCharIndex lists the Kind values treated as bosses. While the flag is up, any request
		// for a listed Kind is dropped and Enemy_MakeTime is reset to 0. Non-boss kinds pass
		// through both branches without changing anything.
		if(BossCharMakeCheck)
		{
		for(int i=0; i<BossCharIndex.Length; ++i)
			{
					if(BossCharIndex[i]==Kind)
					{
						BossCheck_fun=true;
						Enemy_MakeTime=0;
					}
			}

		}
		else
		{
			// First boss request: raise the flag and fall through so this boss spawns. The flag is
			// raised before the free-slot check below, so it stays raised even if this call then
			// finds no slot.
			for(int i=0; i<BossCharIndex.Length; ++i)
			{
				if(BossCharIndex[i]==Kind)
				{
					BossCharMakeCheck=true;
				}
			}
		}

		// Leaves before touching EnemyUnit, so a dropped boss request uses no slot and changes no
		// count.
		if(BossCheck_fun)return;




		// Index of the first null slot, or -1 when the array is full. The index becomes both the
		// array position and part of the instance name.
		int Check_Num=-1;

		for(int i=0; i<EnemyUnit.Length; ++i){

			if(EnemyUnit[i]==null){
				Check_Num=i;
				break;
			}
		}

		if(Check_Num==-1)return;

		// Each case loads the prefab whose file name starts with the Kind number and renames the
		// clone EnemyUnit_<slot>, so slot 3 gives EnemyUnit_3. Unity appends "(Clone)" to
		// instantiated names, so this rename is what lets the Find calls after the switch locate
		// the new object. Some cases share a character name but load distinct numbered prefab
		// files.
		switch(Kind){

		case 13:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/13_FlyMilk_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
		case 14:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/14_Mosquito_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
		case 15:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/15_FlyMilk_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
		case 16:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/16_FlyMilk_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
		case 17:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/17_FlyMilkBoss_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 18:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/18_Joedan_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 19:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/19_FlyMilkBoss_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 20:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/20_FlyMilkBoss_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 21:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/21_UnchiRobot_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 22:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/22_MosquitoBoss_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 23:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/23_Joedan_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 24:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/24_Ghost_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 25:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/25_Dodongadon_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 26:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/26_UnchiRobot_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
		
		case 27:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/27_WaruTiger_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 28:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/28_Butler_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 29:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/29_Joedan_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 30:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/30_Wolf_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 31:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/31_BibiruMan_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 32:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/32_MosquitoBoss_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 33:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/33_Franken_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 34:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/34_Butler_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 35:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/35_Mosquito_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 36:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/36_Franken_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 37:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/37_Ghost_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 38:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/38_UnchiRobot_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 39:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/39_Wolf_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 40:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/40_FlyMilkBoss_3_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 41:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/41_Mosquito_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 42:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/42_Franken_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 43:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/43_Drampire_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 44:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/44_UnchiRobot_3_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 45:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/45_SpyRobot_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;		

		case 46:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/46_Dodongadon_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 47:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/47_SpyRobot_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 48:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/48_SpyRobot_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 49:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/49_UnchiRobot_3_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 50:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/50_UnchiRobot_4_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 51:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/51_WaruTiger_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 52:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/52_Frog_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 53:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/53_SpyRobot_3_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 54:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/54_SpyRobot_4_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 55:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/55_SpyRobot_5_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 56:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/56_UnchiRobot_5_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 57:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/57_Swan_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 58:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/58_Caramel_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 59:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/59_Wolf_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 60:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/60_Penguin_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 61:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/61_UnchiRobot_6_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 62:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/62_Butler_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 63:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/63_SpyRobot_6_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 64:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/64_SpyRobot_7_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 65:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/65_SpyRobot_8_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 66:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/66_Santa_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;		

		case 67:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/67_Swan_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 68:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/68_SpyRobot_9_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 69:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/69_Caramel_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 70:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/70_Ostrich_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 71:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/71_WaruTiger_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 72:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/72_UnchiRobot_7_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 73:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/73_SpyRobot_10_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 74:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/74_Caramel_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 75:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/75_Frog_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 76:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/76_Caramel_3_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 77:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/77_Santa_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 78:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/78_Ostrich_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 79:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/79_SpyRobot_11_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
			
		case 80:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/80_Caramel_4_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;		

		case 81:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/81_Penguin_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 82:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/82_Ostrich_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 83:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/83_Santa_2_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 84:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/84_Caramel_5_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 85:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/85_Caramel_6_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 86:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/86_Caramel_7_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 87:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/87_BibiruMan_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 88:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/88_Drampire_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 89:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/89_Caramel_8_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
		case 90:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/90_Caramel_9_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 91:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/91_Caramel_10_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 92:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/92_Caramel_11_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 93:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/93_Suppaman_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 94:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/94_Chibiru_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 95:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/95_Oboccha man_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 96:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/96_Oboccha man_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 97:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/97_BibiruMan_1_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 98:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/98_Drampire_0_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 99:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/99_Caramel_8_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;
		case 100:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/100_Caramel_3_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 101:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/101_Caramel_10_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		case 102:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/102_Caramel_11_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;

		// Kinds 1000 and 1001 load the enemy base prefabs, which get a different parent after the
		// switch.
		case 1000:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/1000_EnemyBase_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;		

		case 1001:
			GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/1001_EnemyBase_Prefab") as GameObject).name=("EnemyUnit_"+Check_Num);
			break;	
		}


		// Ordinary units are parented under 2_Play_Object, and the two base kinds under
		// PlayMapImg_Panel. In both branches the slot is filled before CharInit runs, so the new
		// unit is already in EnemyUnit while it initialises.
		if(Kind!=1000&&Kind!=1001)
		{
				EnemyUnit[Check_Num]=GameObject.Find("EnemyUnit_"+Check_Num).GetComponent<Unit_Script>();

				EnemyUnit[Check_Num].transform.parent=GameObject.Find("2_Play_Object").transform;


				// CharInit receives the same Kind that chose the prefab.
				EnemyUnit[Check_Num].CharInit(Kind);
		}
		else
		{
				EnemyUnit[Check_Num]=GameObject.Find("EnemyUnit_"+Check_Num).GetComponent<Unit_Script>();

				EnemyUnit[Check_Num].transform.parent=GameObject.Find("PlayMapImg_Panel").transform;

				EnemyUnit[Check_Num].CharInit(Kind);
		}

		// Scans down from the top for the highest filled slot and stores its index plus one. For
		// example, with slots 0, 1 and 4 filled in an array of 8, EnemyUnit_MaxCount becomes 5:
		// empty gaps below the top are still inside the count.
		for(int i=EnemyUnit.Length-1; i>=0; --i){
			if(EnemyUnit[i]!=null){
				EnemyUnit_MaxCount=i+1;
				break;
			}
		}

	}

#endregion

#region Effect
	/// <summary>
	/// Spawns effect Effect_Kind at world position Effect_Pos in the first null Effect_OJ slot and
	/// returns that slot's index. When every slot is taken, nothing is created and 0 is returned,
	/// the same value a spawn into slot 0 gives. val1 and val2 go unchanged to Effect_Init.
	/// </summary>
	public	int	Effect_Make(int Effect_Kind, Vector3 Effect_Pos, Transform Parent_OJ, float val1=0.0f, float val2=0.0f)
	{
	// The frame's deltaTime becomes part of the instance name after the slot index. It is read
	// once so the name that is assigned and the name that is searched for are identical.
	float time=Time.deltaTime;

		// Stays 0 unless a free slot is found, which is where the no-slot return value of 0 comes
		// from.
		int Effect_Make_Count=0;

		for(int i=0; i<Effect_OJ.Length; ++i)
		{

			if(Effect_OJ[i]==null)
			{
			// The prefab file is "2" followed by Effect_Kind padded to at least two digits: kind 5
			// loads 205_Effect_Prefab and kind 12 loads 212_Effect_Prefab. The D2 format only pads
			// and never truncates, so kind 123 gives 2123_Effect_Prefab.
			GameObject.Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/2"+string.Format("{0:D2}",Effect_Kind)+"_Effect_Prefab") as GameObject).name=("Effect_"+i+"_"+time);

				// The slot is filled right away, so the lookup by the just-assigned name ties this
				// clone to slot i before any setup runs.
				Effect_OJ[i]=GameObject.Find("Effect_"+i+"_"+time).GetComponent<Effect_Script>();
				
				// A null Parent_OJ puts the effect under 2_Play_Object, the same root used for
				// ordinary enemy units.
				if(Parent_OJ==null)
					Effect_OJ[i].transform.parent=GameObject.Find("2_Play_Object").transform;
				else
					Effect_OJ[i].transform.parent=Parent_OJ;
				

				// Set after reparenting. transform.position is in world space, so the effect lands
				// exactly at Effect_Pos whatever the parent's own position, rotation or scale.
				Effect_OJ[i].transform.position=Effect_Pos;

				// Runs last so Effect_Init sees the final parent and position.
				Effect_OJ[i].Effect_Init(Effect_Kind, val1, val2);
				
				// Records which slot was used so the caller can reach the effect through
				// Effect_OJ.
				Effect_Make_Count=i;



				// Only one effect per call; the loop stops at the first free slot.
				break;
			}

		}



		return Effect_Make_Count;
	}
#endregion


}
