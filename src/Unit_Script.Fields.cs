using UnityEngine;

/// <summary>
/// The fields of a unit: the hero, the player's units, the enemies, the bosses and the bases.
/// </summary>
public partial class Unit_Script : MonoBehaviour
{
	Main_Play_Script MainPlayScript;
	Transform Unit_Transform;
	public Transform Distace_Point;
	PackedSprite Unit_Img;
	PackedSprite HP_Gauge_BG_Img;
	PackedSprite HP_Gauge_Img;
	PackedSprite Arale_Aurora_Img;
	PackedSprite TinBoy_SmashpunchEffectImg;
	PackedSprite TinBoyAirshot_LaserPointImg;
	PackedSprite TinBoySkillFlamethrowerEffectImg;
	PackedSprite[] Atk_Effect = new PackedSprite[4];
	PackedSprite[] AraleSkill_0 = new PackedSprite[3];
	PackedSprite[] AraleSkill_2 = new PackedSprite[3];
	PackedSprite[] AraleSkill_5 = new PackedSprite[4];
	/// <summary>The unit's shots in flight; a slot is free again when its shot is gone.</summary>
	Shot_Script[] Shot_OJ = new Shot_Script[10];

	/// <summary>Animation frames by unit kind and state, filled in Awake.</summary>
	int[][][] AniData = new int[108][][];
	/// <summary>The frame of each unit kind's attack animation on which the hit lands: its middle.</summary>
	int[] Atk_Frame = new int[108] {
		2, 2, 1, 0, 2, 2, 3, 1, 2, 2, 3, 4, 2, 2, 2, 2, 2, 2,
		2, 2, 2, 1, 2, 2, 2, 2, 1, 0, 2, 2, 2, 3, 2, 3, 2, 2,
		3, 2, 1, 2, 2, 2, 3, 3, 1, 2, 2, 2, 2, 1, 1, 0, 4, 2,
		2, 2, 1, 3, 4, 2, 0, 1, 2, 2, 2, 2, 2, 3, 2, 0, 4, 0,
		1, 2, 3, 4, 3, 2, 4, 2, 0, 0, 4, 2, 3, 4, 0, 3, 3, 2,
		3, 4, 5, 0, 3, 2, 2, 3, 3, 2, 3, 4, 5, 0, 0, 0, 0, 0,
	};
	/// <summary>Resting heights of the image, Distace_Point and the aurora while jumping.</summary>
	float[] JumpMove = new float[3];
	float[] ScreenOutSpeed = new float[2];
	public AniState AniKind;

	// The field: units walk between the bases on the lanes of Pos_Line.
	/// <summary>Where enemies come in, and where one that walks past EnemyEndXPos comes back.</summary>
	float EnemyStartXPos = 250f;
	float EnemyEndXPos = -300f;
	/// <summary>The furthest the player's units walk: up to the enemy base.</summary>
	float PlayerUnitEndXPos = 310f;
	/// <summary>Within the hero's reach from the field's right edge (x 280).</summary>
	float EnemyBaseXpos = 310f;
	float EnemyBaseYpos = -20f;

	int UnitIndex;
	int AniIndex;
	int Atk_Result;
	public int Def_Result;
	public int MaxHP;
	public int NowHP;
	int SetGold;
	int SetExp;
	int Atk_Index;
	int Tubo_Atk_Index;
	int Atk_AniIndex;
	int AraleSkill_Index;
	int AraleSkill_Grade;
	int Shock_Effect_OJ_Index;
	int Stun_Effect_OJ_Index;
	int DotDamage_Effect_OJ_Index;
	int DotDamage;
	public int Hide_Count;
	int SenbeSoundIndex;
	int BaseAniCount_0;
	int Die_AniCount_1;

	float Speed;
	float AniTime;
	float BaseAniTime;
	float BaseAniCount_1;
	float Atk_AniTime_0;
	float Atk_AniTime_1;
	float Atk_Now_delay;
	float Atk_delay;
	float Atk_Distacne;
	public float ShockTime;
	public float KnockBackTime;
	public float StunTime;
	float Shock_RollTime;
	float Hide_Time;
	float DotDamageTime;
	float AutoHP_Time;
	float AuroraAniTime;
	float AuroraScaleX;
	float AuroraScaleY;
	public float SenbeMoveStopTime;
	float Die_AniCount_0;
	float Shock_EffectXpos;
	float CannonShootingStartXpos;
	float CannonShootingStartYpos;
	float SkillCheckResult;
	float KnockBackDistace;

	public bool BossCheck;
	public bool BaseUnitCheck;
	bool BaseUnitDieCheck;
	bool BaseAniCheck;
	bool HardModeCheck;
	bool Atk_Check;
	bool Atk_Operation_Check;
	bool Wait_Check;
	public bool Die_Check;
	public bool Destroy_Check;
	bool Atk_AniCheck;
	public bool AraleSkillCheck;
	public bool Arale_SP_14_Check;
	bool AuroraCheck;
	bool JumpMoveUnitCheck;
	bool SantaCheck;
	bool SenbeModeCheck;
	bool SenbeEndLineCheck;
	bool Die_AniEffectCheck;
	public bool ScreenOut_Check;
	bool Unit_5_KnockBackCheck;
	bool Unit_8_KnockBackCheck;
	bool Unit_9_KnockBackCheck;
	bool Unit_6_StunCheck;
	bool Unit_11_StunCheck;
	bool Unit_12_StunCheck;
	bool Unit_10_ShockCheck;
}
