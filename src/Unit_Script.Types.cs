using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public partial class Unit_Script : MonoBehaviour 
{
	/// <summary>
	/// Values are implicit, counting up from Stand = 0, so JACK_SP_BIGMISSILE is 20. Inserting or
	/// reordering a member renumbers every member after it, which changes any stored or compared
	/// integer.
	/// </summary>
	public enum AniState
	{
		Stand = 0,				// 대기
		RightMove,				// 우 이동
		Attack,					// 공격
		SpecialAttack,			// 특수 공격
		Die,
		LeftMove,				// 좌 이동
		JACK_SP_1,				// 잭 특수공격1
		Arale_SP_2,				// 아즐 특수공격2
		Arale_SP_3,				// 아즐 특수공격3
		Arale_SP_4,				// 아즐 특수공격4
		Arale_SP_Flamethrower,	// 아즐 특수공격 화염방사기
		Arale_SP_Smashpunch,	// 아즐 특수공격 스매시펀치
		Arale_SP_7,				// 아즐 특수공격7
		Arale_SP_8,				// 아즐 특수공격8
		Arale_SP_9,				// 아즐 특수공격9
		Arale_SP_Cannonshooting,// 아즐 특수공격 캐논슈팅
		Arale_SP_Airshot,		// 아즐 특수공격 에어샷
		Arale_SP_12,			// 아즐 특수공격12
		JACK_SP_CANNON,			// 잭 특수공격 캐논 발사
		Arale_SP_14,			// 아즐 특수공격 14
		JACK_SP_BIGMISSILE,		// 잭 특수공격 빅미사일
	}
	/// <summary>
	/// Every value is set explicitly and the numbers have gaps, so declaration order does not
	/// decide the value. Casting an int with no named member still yields an enShotKind, without
	/// error.
	/// </summary>
	public enum enShotKind
	{
		MADJACK_BASIC_SHOT		= 0,
		kind_1					= 1,
		kind_2					= 2,
		kind_3					= 3,
		kind_4					= 4,
		kind_5					= 5,
		kind_6					= 6,
		BULB_ROBOT_SHOT			= 7,
		/// <summary>
		/// This is declared between 7 and 10, but its number sits beside 701 and 702. A repeated
		/// number compiles silently and makes two names for one value, so a new kind needs an
		/// unused number.
		/// </summary>
		BULB_ROBOT_SPECIAL_SHOT	= 700,
		kind_10					= 10,
		kind_11					= 11,
		kind_12					= 12,
		kind_13					= 13,
		kind_14					= 14,
		kind_18					= 18,
		kind_21					= 21,		//콜라맥주
		kind_22					= 22,		//시간정지
		kind_23					= 23,		//순간이동(아경이)
		kind_25					= 25,		//쉴드(아경이)
		kind_26					= 26,		//쉴드해제
		kind_29					= 29,
		kind_31					= 31,		//폭탄몬스터 범위공격
		kind_32					= 32,		//폭탄몬스터 자살공격
		kind_35					= 35,		//폭탄몬스터 탱크공격
		kind_38					= 38,		//강철로봇 보스1
		kind_41					= 41,		//곤충보스1
		kind_44					= 44,		//방패로봇 몬스터
		kind_45					= 45,
		kind_46					= 46,
		kind_47					= 47,
		kind_48					= 48,		//거인로봇 몬스터
		kind_49					= 49,		//호위로봇 범위공격
		kind_50					= 50,		//호위로봇 호위 몬스터 업글
		kind_53					= 53,		//회복몬스터 
		kind_54					= 54,		//힐러몬스터 아군에 터치 회복  
		kind_55					= 55,		//곤충4 스킬
		kind_56					= 56,		//골렘보스1
		kind_57					= 57,		//골렘보스2
		kind_61					= 61,		//프린터보스2
		kind_63					= 63,
		kind_64					= 64,		//폭발토끼
		kind_65					= 65,		//자동차 진형 자동 공격
		kind_66					= 66,		//카터로봇 몬스터
		kind_67					= 67,		//크록몬
		kind_68					= 68,		//미사일로봇 보스
		kind_72					= 72,		//폭스로봇 몬스터(적)
		kind_73					= 73,		//미사일로봇 몬스터(적)
		kind_77					= 77,		//타이니로봇 몬스터(적)
		kind_79					= 79,		//플랜츠로봇 몬스터(적)
		kind_83					= 83,		//쩜퍼로봇 몬스터(적)
		kind_87					= 87,		//붕붕로봇 몬스터(적)
		kind_94					= 94,		//샹크로봇 몬스터(아군)
		kind_95					= 95,		//보물상자 못맞춘 경우 
		kind_96					= 96,		//보물상자 맞춘 경우 
		kind_97					= 97,		//보물상자폭발 
		kind_701 				= 701,		//타이니로봇 자살 폭파
		kind_702 				= 702,		//타이니로봇 폭파
		kind_1000				= 1000,		//커링시키는 발사체 스킬
		kind_1001				= 1001,		//업글 스킬
		kind_1002				= 1002,		//업글 스킬 탄환 휴지 떨어뜨리기 
		kind_1003				= 1003,		//업글 스킬 탄환 무한키 겔포
		AIR_SHOT				= 1005,		//에어샷
		kind_1006				= 1006, 	//BulletType가 robotType인 경우 bullet 타입
		BIG_MISSILE				= 1007,		//빅미사일
	};
};
