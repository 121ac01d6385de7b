/*
 * Runs one battle as a per-frame state machine over MainPlay_State. MainPlay_Init resets the
 * per-battle counters, opens the play panels, makes the lead unit and picks the map mode from
 * NowStage % 20. After that, Update calls MainOperation each frame while _G._I.Main_Operation is
 * false and the game is in PlayGame. Ready plays a Ready/Go intro, and GamePlay then runs the
 * ordering, unit, gauge, spawn, removal and end steps in a fixed order. A battle is left through
 * State_Changing with StateChangeCount set to 0 and a StateChangeKind, and LateUpdate calls
 * StateChange_Opration under the same conditions.
 */
using UnityEngine;
using System.Collections;

public partial class Main_Play_Script : MonoBehaviour {
	/// <summary>
	/// Battle phases. Boss_Warnning, Stage_Fail and Pause have empty cases in MainOperation, so the
	/// battle loop does nothing while in them.
	/// </summary>
	public enum State{
		Ready,		
		GamePlay,
		Boss_Warnning,		
		BossEvent,		
		Stage_Clear,
		Stage_Fail,
		Pause,
		State_Changing,
	}
	/// <summary>
	/// Set to Ready by MainPlay_Init, and set to State_Changing each time a battle is left.
	/// </summary>
	State MainPlay_State;
	Main_Menu_Script MainMenuScript;
	Main_Camera_Script CameraScript;
	/// <summary>
	/// Set on the first State_Changing frame when StateChangeKind is 1. Once true, Update returns
	/// at once every frame, and MainPlay_Init does not clear it.
	/// </summary>
	bool RetryCheck = false;
	
	//##### UI 
	//### MAP _ PLAY_UI
	UIPanel PlayMapImg_Panel;
	SimpleSprite PMI_BG_Img;
	public UIButton PlayMapBG_Button;
	PackedSprite[] PMI_Barricade_Img = new PackedSprite[3];
	PackedSprite PMI_EndLine_Img;
	PackedSprite PMI_LeftBlock_Img;
	
	UIPanel Play_Arale_UI_Panel;				// 유닛 비주얼 UI
	PackedSprite PUP_Arale_HP_Img;
	PackedSprite PUP_Arale_Bur_Star_Img;		// 아라레 별 
	PackedSprite PUP_Arale_Bur_Star_Eff_Img;	// 아라레 별 
	PackedSprite PUP_Arale_Bur_Star_Num_Img;	// 아라레 별 숫자
	SpriteText PUP_Arale_Level_Text;			// 아라레 레벨
	
	UIButton PUP_Arale_Stop_Button;				// 아라레 Stop
	UIButton PUP_Arale_Burning_Button;			// 아라레 폭주
	PackedSprite[] PUP_Arale_Burning_Img = new PackedSprite[3];
	PackedSprite PUP_Arale_Stop_Img;
	
	PackedSprite PUP_MiniMap_Gauge_Img;		// 전투맵 보기
	PackedSprite[] PUP_MiniMap_EnemyWave_Img = new PackedSprite[3];
	PackedSprite[] PUP_MiniMap_EndIcon_Img = new PackedSprite[2];
	PackedSprite PUP_MiniMap_AralePos_Img;	//  배팅 아라레 포지션
	
	UIButton PUP_ScreenLeft_Button;
	UIButton PUP_ScreenRight_Button;	
	UIButton PUP_Pause_Button;	
	PackedSprite PUP_Ready_Img;
	PackedSprite PUP_Go_Img;
	PackedSprite PUP_Smoke_Img;
	PackedSprite PUP_Spark_Img;
	PackedSprite PUP_Warning_Img;
	/// <summary>
	/// Intro step: 0 slides Ready in, 1 and 2 jolt Go in opposite diagonals, and 3 slides Go away
	/// before returning to 0 as GamePlay begins.
	/// </summary>
	int ReadyState = 0;
	/// <summary>
	/// Per-step timer of the intro. In step 0 it also serves as the Ready sprite's alpha, rising by
	/// 1.5 per second and capped at 1.
	/// </summary>
	float ReadyAniTime = 0.0f;
	/// <summary>
	/// While it is positive and Main_Operation is true, Update counts it down and then clears
	/// Main_Operation, which resumes MainOperation. For example, 0.5 lasts about 30 frames at 60
	/// fps.
	/// </summary>
	float BurningStartTime = 0.0f;	
	float EnemyMake_WarningTime = 0.0f;
	int EnemyMake_WarningCount = 0;
	
	/// <summary>
	/// Set by MainPlay_Init: 1 when NowStage % 20 is 4, 2 when it is 14, 3 for endless, and 0 for
	/// every other stage.
	/// </summary>
	int MiniMapKind;
	Rect MiniMap_Gauge_Rect;
	
	
	UIPanel Play_Control_UI_Panel;				// 유닛 조작 UI
	
	PackedSprite PUP_Summon_Point_Img;
	SpriteText PUP_Summon_Point;		
	SpriteText PUP_Summon_Max_Point;
	PackedSprite PUP_SpellPoint_Img;			// 스펠 포인트
	SpriteText PUP_SpellPoint_Text;			// 스펠 포인트
	SpriteText PUP_MaxSpellPoint_Text;			// 최대 스펠 포인트
	
	UIButton[]  PUP_Unit_Button = new UIButton[12];
	PackedSprite[] PUP_UnitIcon_Img = new PackedSprite[12];
	SpriteText[] PUP_Use_Battery_Text = new SpriteText[12];
	PackedSprite[] PUP_UnitLock_Img = new PackedSprite[12];
	PackedSprite[] PUP_UnitCoolTime_Img = new PackedSprite[12];
	
	UIButton PUP_Left_Button;
	UIButton PUP_Right_Button;
	PackedSprite Left_Button_Img;
	PackedSprite Right_Button_Img;
	
	UIButton[] PUP_Skill_Button = new UIButton[4];
	PackedSprite[] PUP_Skill_Img = new PackedSprite[4];
	SpriteText[] PUP_Use_Robovitan_Text = new SpriteText[4];
	
	public float Summon_Max_Point;
	public float Summon_Point;	
	float oldSummonPoint_Time = 0.0f;
	
	
	float MaxSpellPoint;			// 스펠 포인트 최대값
	float SpellPoint;				// 스펠 포인트
	float oldSpellPointTime = 0.0f;
	
	/// <summary>
	/// One entry per unit button, matching the twelve PUP_Unit_Button slots.
	/// </summary>
	float[]	Unit_CoolTime = new float[12];
	Rect[] Unit_CoolTime_Rect = new Rect[12];	
	
	UIPanel Play_Random_UI_Panel;	
	float PRU_IconMakeTime = 0.0f;
	UIButton[] 	PRU_Select_Button = new UIButton[9];
	PackedSprite[] 	PRU_UnitIcon_Img = new PackedSprite[9];
	PackedSprite[] 	Skill_Img = new PackedSprite[9];
	/// <summary>
	/// Nine entries each, one per random-mode select button.
	/// </summary>
	bool[]		PRU_IconUnit_Check = new bool[9];
	int[]		PRU_IconUnit_Index = new int[9];
	int[]		RIO = new int[9];
	float[]		RIO_X = new float[9];
	
	int 		RandomMode_HPSum = 0;
	
	
	UIPanel Pause_Panel;
	UIButton PAP_EXIT_Button;		// EXIT BUTTON
	UIButton PAP_Resume_Button;		// Resume
	
	UIPanel Play_Stage_Clear_Panel;	// 스테이지 클리어 기록
	SpriteText PSC_Time_Text;
	SpriteText PSC_Gold_Text;	
	
	PackedSprite[] PSC_Item_Img = new PackedSprite[3];	
	PackedSprite PSC_Star_Img;
	/// <summary>
	/// MainPlay_Init sets both arrays to -1 in each of the three slots.
	/// </summary>
	int[]	StageClearItemIndex = new int[3];
	int[]	StageClearItemGrade = new int[3];
	
	UIButton PSC_Next_Button;		// Next
	float PSC_Star_Size;
	/// <summary>
	/// 0 while the clear star grows and 1 while it shrinks. XOR with 1 flips it at each end of the
	/// 0 to 0.2 range.
	/// </summary>
	int PSC_Star_SizeKind;
	/// <summary>
	/// Counts up in Stage_Clear, and the Next button is shown once it reaches 2 seconds.
	/// </summary>
	float PSC_ButtonViewTime;
	
	UIPanel Play_Stage_Fail_Panel;	// 실패
	SpriteText PSF_Gold_Text;		// 획득한 골드
	UIButton PSF_Retry_Button;
	UIButton PSF_Exit_Button;	
	UIButton PSF_Fee_Button;
	
	UIPanel Play_BossOpenEvent_Panel;
	Animator Bosswarning;
	
	UIPanel Play_BossClearEvent_Panel;
	SimpleSprite PBC_Clear_Img;		// 보스 클리어 하는 큰 스프라이트
	bool BossClearEvent_Check;
	float BossClearImgRotation;		// 보스 클리어 하는 큰 스프라이트 회전 값
	float BossClearEventTime;		// 보스 클리어후 게임 종료 시간
	int BossEndingIndex = 0;
	
	UIPanel Play_EndlessWave_Panel;
	SpriteText PEW_Wave_Text;
	
	UIPanel Play_EndlessClear_Panel;
	SpriteText PEC_WaveClear_Text;
	SpriteText PEC_Gold_Text;	
	SpriteText[] PEC_WaveTime_Text = new SpriteText[3];
	SpriteText PEC_Exp_Text;
	UIButton PEC_Retry_Button;
	UIButton PEC_Exit_Button;
	
	UIPanel Ending_Panel;
	AsyncOperation UnloadCheck;
	Animator endingAni;
	
	
	//########################  GameOpration 관련
	int StateChangeCount;
	int StateChangeKind;
	
	
	//#####  캐릭터
	public int PlayerUnit_MaxCount;
	public int EnemyUnit_MaxCount;
	/// <summary>
	/// Fixed pools of 150 slots scanned up to the MaxCount fields. Char_Die_Operation nulls the
	/// slots of removed units without compacting the arrays.
	/// </summary>
	public Unit_Script[] PlayerUnit = new Unit_Script[150];
	public Unit_Script[] EnemyUnit = new Unit_Script[150];	
	public int[] EDO = new int[150];
	public float[] EDO_X = new float[150];
	public int[] PDO = new int[150];		// PlayerDistanceArray 의 약자
	public float[] PDO_X = new float[150];
	
	public BattingPointComparer BattingPointSort = new BattingPointComparer();
	

	int Arale;
	public float Arale_Aurora;
	public bool Arale_Move_Check;
	/// <summary>
	/// Indexed by NowStage / 10 when the boss appears, so its ten entries cover stages 0 to 99.
	/// Each value is passed to Enemy_Unit_Make.
	/// </summary>
	int[] BossUnitIndex = new int[10] {97	,93	,98	,94	,99	,100,95	,96	,101,102};
	public int[] BossCharIndex = new int[12] {31	,43	,58	,76	,84	,85	,87	,88	,89	,90	,91	,92};
	
	
	public int NowStage;		
	/// <summary>
	/// 0 means the next spawn delay is chosen; 1 means that delay counts down and one enemy is made
	/// at zero. The value alternates with each spawn.
	/// </summary>
	int Enemy_Make_State = 0;	
	float Enemy_MakeTime = 0.0f;
	public int BurningGauge;
	bool BurningAniCheck;
	int BurningAni_0;
	float BurningAni_1;
	public bool Stop_Effect_Check;
	public int Stop_Effect_OJ_Index;
	float Stop_Effect_Time;
	float Stop_Effect_CoolTime;
	/// <summary>
	/// MainPlay_Init sets this to 300.
	/// </summary>
	float Stop_Effect_CoolTimeMAX;
	public float DieCheckTime;
		
	bool BaseDieCheck;			// 플레이어 베이스 파괴 됐을때 기록하는 체크
	bool BossDieCheck;			// 적 보스가 파괴 됐을때 기록하는 체크
	bool AraleDieCheck;			// 아라레 파괴 됐을때 기록하는 체크
	
	float StageClearTime_S;
	int StageClearTime_M;
	int StageClearTime_H;
	
	float StageClearTime_Total;
	int StageClearGetStar;
	public int StageClearGetGold;
	
	/// <summary>
	/// Decremented, with a floor of 0, when a player unit is removed. Enemy_Make_Operation compares
	/// it with a stage-data threshold to pick one of two spawn delay ranges.
	/// </summary>
	int Player_UnitCount = 0;
	
	/// <summary>
	/// Set true in Ready while any of tutorial panels 11 to 17 exists, and cleared when the boss is
	/// made. Enemy_Make_Operation does nothing while it is true.
	/// </summary>
	public bool GamePlayStopCheck;
	
	public int Endless_State = 0;
	public bool Endless_Stage_Check;
	public int Endless_Wave_Count;
	public int Endless_Wave_TotalCount;
	public int Endless_Wave_HPSum;
	public int Endless_Wave_EXPSum;
	public int Endless_Wave_BossState;
	float Endless_AniCount_0;
	
	public int Ability_Chipset_Up;
	
	public int ShotCount;
	public Effect_Script[] Effect_OJ = new Effect_Script[150];
	
	bool[] WarningPointCheck = new bool[3];
	
	public bool BossCharMakeCheck;
	
	//###  SOUND SAVE ############
	int AraleMoveSoundIndex = -1;
	/// <summary>
	/// BGM step. 0 starts effect 69 as music and moves to 1; 1 waits for it to end, then plays BGM
	/// 1. 10 stops the BGM, and 11 waits before playing BGM 2. Steps 2 and 12 do nothing.
	/// </summary>
	int SoundCheck;
	int SoundPlayIndex;
	

	/// <summary>
	/// Both scripts come from the 0_Script object, and MainPlay_Init needs the CameraScript set
	/// here. The subscription routes every ad success callback into AdsReuslt.
	/// </summary>
	void Start () {
		MainMenuScript = GameObject.Find("0_Script").GetComponent<Main_Menu_Script>();
		CameraScript = GameObject.Find("0_Script").GetComponent<Main_Camera_Script>();	
		AdsMgr.instance.onSuccessCall += AdsReuslt;
	}
	
	/// <summary>
	/// Rewarded-ad callback. Only CallKind_MainPlay results are handled, and only while the battle
	/// is in Stage_Fail. In an endless run, a failed ad leads to StateChangeKind 2 and a successful one
	/// to StateChangeKind 1, which is the retry path (State_Changing sets RetryCheck for kind 1).
	/// In a normal stage, a watched ad adds 2 ZEMI points, clamped to getZemiMax(), and saved
	/// straight away; a failed or skipped one adds nothing.
	/// </summary>
	void AdsReuslt(bool in_ret, AdsMgr.CallKind in_callKind)
	{
		print("ads mission failed");
		if (in_callKind != AdsMgr.CallKind.CallKind_MainPlay)
			return;

		// Ad results that arrive in any other battle state are ignored.
		if (MainPlay_State == State.Stage_Fail) {
			
			// Both ad outcomes leave the fail screen through State_Changing, and only the kind
			// differs.
			if (true == Endless_Stage_Check) {
				if (false == in_ret) {
					_G._I.Main_Operation = false;
					MainPlay_State = State.State_Changing;
					StateChangeCount = 0;
					StateChangeKind = 2;			
					
					SoundEFF_Script._I.Stop();
					SoundEFF_Script._I.Play((int)SE.Button_Act_3);
				}
				else {
					_G._I.Main_Operation = false;
					MainPlay_State = State.State_Changing;
					StateChangeCount = 0;
					StateChangeKind = 1;			
					
					SoundEFF_Script._I.Stop();
					SoundEFF_Script._I.Play((int)SE.Button_Act_3);
				}
			}
			else if (in_ret) {
				// The clamp runs after the add, so a value one below the maximum ends at the
				// maximum, not one above it.
				_G._I.Player_ZEMI_Point +=2;	
				if(_G._I.Player_ZEMI_Point >= MainMenuScript.getZemiMax())
					_G._I.Player_ZEMI_Point = MainMenuScript.getZemiMax();
				
				// 세이브
				_G._I.FileSave();
			}
		}
	}
	
	/// <summary>
	/// The battle advances only while Main_Operation is false. Cancel_Key_Check still runs in every
	/// PlayGame frame unless RetryCheck has stopped Update.
	/// </summary>
	void Update () {
		if(RetryCheck == true)
			return;		
		
		if(_G._I.Main_Operation == false){			
			if(_G._I.Main_State == _G.State.PlayGame){
				MainOperation();
			}
		}
		else{
			if(BurningStartTime > 0.0f){
				BurningStartTime -= Time.deltaTime;
				if(BurningStartTime <= 0.0f){
					BurningStartTime = 0.0f;
					_G._I.Main_Operation = false;
				}
			}
		}
		
		if(_G._I.Main_State == _G.State.PlayGame){
			Cancel_Key_Check();
		}
	}
	
	/// <summary>
	/// Runs after all Update calls of the frame, so StateChange_Opration sees any state
	/// MainOperation set in the same frame, including StateChangeCount moved to 1.
	/// </summary>
	void LateUpdate(){		
		if(_G._I.Main_Operation == true){return;}
		if(_G._I.Main_State != _G.State.PlayGame){return;}
		
		StateChange_Opration();
	}
	
		
	/// <summary>
	/// Resets the per-battle state and chooses the mode from NowStage % 20. Value 4 uses the
	/// random-icon panel in place of the control panel, and 14 can add a stage-specific ally.
	/// Values 9 and 19, and other non-endless stages, make enemy 1000 at once.
	/// </summary>
	public void MainPlay_Init(){
		CameraScript.UI_Camera_Enabled(true);
		CameraScript.UI_Camera_Clear(CameraClearFlags.Nothing);
		CameraScript.Play_Camera_Enabled(true);
		
		MainPlay_State = State.Ready;
		ReadyState = 0;
		ReadyAniTime = 0.0f;
		BurningStartTime = 0.0f;
		EnemyMake_WarningTime = 0.0f;
		EnemyMake_WarningCount = 0;
		Enemy_Make_State = 0;
		Enemy_MakeTime = 0.0f;
		CameraScript.Play_Camera_Pos(new Vector3(-150,0,0));
		
		// Only the references are cleared; this loop does not destroy any unit objects.
		for(int i = 0; i <PlayerUnit.Length; i++){
			PlayerUnit[i] = null;
		}PlayerUnit_MaxCount = 0;
		for(int i = 0; i <EnemyUnit.Length; i++){
			EnemyUnit[i] = null;
		}EnemyUnit_MaxCount = 0;
		
		PlayMapImg_Panel_Open();
		Play_Arale_UI_Panel_Open();
		Play_Arale_UI_Setting();
		if(NowStage %20 == 4){	// 비밀 맵
			Play_Random_UI_Panel_Open();
			for(int i = 0; i < PRU_IconUnit_Check.Length; i++){
				PRU_IconUnit_Check[i] = false;
				PRU_IconUnit_Index[i] = 0;
			}
			// Four icons are made up front. Visible select buttons are then placed 25 apart from x
			// = -120, so slot 3 sits at -45.
			RandomModeMakeIcon();
			RandomModeMakeIcon();
			RandomModeMakeIcon();
			RandomModeMakeIcon();			
			
			for(int i = 0; i < PRU_Select_Button.Length; i++){
				if(PRU_Select_Button[i].gameObject.activeSelf == true){
					PRU_Select_Button[i].transform.localPosition = new Vector3(-120+25*i, PRU_Select_Button[i].transform.localPosition.y, PRU_Select_Button[i].transform.localPosition.z);
				}
			}
		}
		else{
			Play_Control_UI_Panel_Open();
			Play_Control_UI_Setting();
		}
		
		
		// The next line reads PlayerUnit[Arale], so the unit made from this value has to end up in
		// slot Arale.
		Player_Unit_Make(Arale);
		PlayerUnit[Arale].AniPlay(Unit_Script.AniState.Stand);
		Arale_Move_Check = false;
		
		//############아라레 초기화  -##############
		Arale_Aurora = _G._I.AraleData[8] + (_G._I.AraleData[8]*(_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[17]*_G._I.AbilityData[17,3]*0.01f));
		
		
		BurningGauge = 0;
		BurningAniCheck = false;
		BurningAni_0 = 0;
		BurningAni_1 = 0.0f;
		Stop_Effect_Check = false;
		Stop_Effect_OJ_Index = 0;
		Stop_Effect_Time = 0.0f;
		Stop_Effect_CoolTime = 0.0f;
		Stop_Effect_CoolTimeMAX = 300.0f;
		// Plain integer product of grade and per-grade value, with no percent scaling.
		Ability_Chipset_Up = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[23] * _G._I.AbilityData[23,3];
		PRU_IconMakeTime = 0.0f;
		RandomMode_HPSum = 0;
		
		
		// 보스클리어 
		BossClearEvent_Check = false;
		GamePlayStopCheck = false;
		DieCheckTime = 0.0f;
		
		//게임이 종료되었는지 체크
		BaseDieCheck = false;
		BossDieCheck = false;
		AraleDieCheck = false;
		
		StageClearTime_S = 0.0f;
		StageClearTime_M = 0;
		StageClearTime_H = 0;
		
		StageClearTime_Total = 0.0f;
		StageClearGetStar = 0;
		StageClearGetGold = 0;
		
		for(int i = 0; i < StageClearItemIndex.Length; i++){
			StageClearItemIndex[i] = -1;
			StageClearItemGrade[i] = -1;
		}
		
		ShotCount = 0;
		Player_UnitCount = 0;
		
		WarningPointCheck[0] = false;
		WarningPointCheck[1] = false;
		WarningPointCheck[2] = false;
		
		
		// Random mode takes its HP sum from stage column 3 and arms warning points 0 and 1. Stages
		// that make enemy 1000 arm only point 2.
		if(NowStage %20 == 4){	// 비밀 맵
			MiniMapKind = 1;
			RandomMode_HPSum = _G._I.StageData[NowStage, 3];
			WarningPointCheck[0] = true;
			WarningPointCheck[1] = true;
		}
		else if(NowStage %20 == 9){
			Enemy_Unit_Make(1000);
			MiniMapKind = 0;
			WarningPointCheck[2] = true;
		}
		else if(NowStage % 20 == 14){
			// Only stages 14, 34, 54, 74 and 94 add an ally. Any other stage with the same
			// remainder gets none but still uses minimap kind 2.
			if(NowStage == 14){
				Player_Unit_Make(104);
			}
			else if(NowStage == 34){
				Player_Unit_Make(103);
			}
			else if(NowStage == 54){
				Player_Unit_Make(105);
			}
			else if(NowStage == 74){
				Player_Unit_Make(106);
			}
			else if(NowStage == 94){
				Player_Unit_Make(107);
			}
			
			MiniMapKind = 2;
			WarningPointCheck[0] = true;
			WarningPointCheck[1] = true;
		}
		else if(NowStage % 20 == 19){
			Enemy_Unit_Make(1000);
			MiniMapKind = 0;
			WarningPointCheck[2] = true;
		}
		else if(Endless_Stage_Check == false){
			Enemy_Unit_Make(1000);			
			MiniMapKind = 0;
			WarningPointCheck[2] = true;
		}
		else{
			MiniMapKind = 3;
			WarningPointCheck[0] = true;
			WarningPointCheck[1] = true;
		}
		
		BossCharMakeCheck = false;
		
		//SoundSave
		SoundCheck = 0;
		SoundPlayIndex = 0;		
		AraleMoveSoundIndex = -1;
	}
	
	/// <summary>
	/// Advances the current phase by one frame. The BGM step sequence then runs in every phase
	/// while the background sound option is 0.
	/// </summary>
	void MainOperation () {
		switch(MainPlay_State){
		case State.Ready:			
			// Any existing panel among Tutorial_Panel[11] to [17] holds the intro and blocks
			// spawning.
			bool CheckTimeout = false;
			int _End = 7;
			for(int i = 0; i < _End; i++){
				if(MainMenuScript.Tutorial_Panel[11+i] != null){
					CheckTimeout = true;
					break;					
				}
			}
			
			// 튜토리얼이 있으면 
			if(CheckTimeout == true){	
				GamePlayStopCheck = true;
			}
			else{
				GamePlayStopCheck = false;
				
				if(ReadyState == 0){
					// A Lerp factor of 0.1 moves Ready 10% of the remaining way to x = 0 each
					// frame. Starting at x = -100, it passes -0.3 after about 56 frames, which
					// ends step 0.
					PUP_Ready_Img.transform.localPosition = new Vector3( Mathf.Lerp(PUP_Ready_Img.transform.localPosition.x , 0.0f, 0.1f ), PUP_Ready_Img.transform.localPosition.y, PUP_Ready_Img.transform.localPosition.z );
					PUP_Ready_Img.SetColor(new Color(1.0f,1.0f,1.0f, ReadyAniTime));
					// The sound and arrow animations fire only on the first frame of step 0, while
					// the alpha timer is still zero.
					if(ReadyAniTime == 0.0f){
						SoundEFF_Script._I.Play(11);
						if(Left_Button_Img != null){
							Left_Button_Img.PlayAnim(0);
							Right_Button_Img.PlayAnim(0);
						}
					}
					
					ReadyAniTime += Time.deltaTime * 1.5f;
					if(ReadyAniTime >= 1.0f){
						ReadyAniTime = 1.0f;
					}
							
					if(PUP_Ready_Img.transform.localPosition.x >= -0.3f){
						PUP_Ready_Img.renderer.enabled = false;
						PUP_Go_Img.renderer.enabled = true;
						PUP_Spark_Img.renderer.enabled = true;
						ReadyState = 1;
						ReadyAniTime = 0.0f;
					}
				}
				else if(ReadyState == 1){					
					PUP_Go_Img.transform.localPosition = new Vector3(PUP_Go_Img.transform.localPosition.x - 0.3f, PUP_Go_Img.transform.localPosition.y + 0.3f, PUP_Go_Img.transform.localPosition.z );
					ReadyAniTime += Time.deltaTime;
					if(ReadyAniTime >= 0.1f){
						ReadyAniTime = 0.0f;
						ReadyState = 2;
						PUP_Spark_Img.renderer.enabled = false;
					}
				}
				else if(ReadyState == 2){
					PUP_Go_Img.transform.localPosition = new Vector3(PUP_Go_Img.transform.localPosition.x + 0.3f, PUP_Go_Img.transform.localPosition.y - 0.3f, PUP_Go_Img.transform.localPosition.z );
					ReadyAniTime += Time.deltaTime;
					if(ReadyAniTime >= 0.05f){
						ReadyAniTime = 0.0f;
						ReadyState = 3;
						PUP_Smoke_Img.renderer.enabled = true;
					}
				}
				else if(ReadyState == 3){
					// Go moves right at 600 units per second for 0.8 seconds. Then all intro
					// sprites are hidden and GamePlay starts.
					PUP_Go_Img.transform.localPosition = new Vector3(PUP_Go_Img.transform.localPosition.x + (Time.deltaTime*600.0f), PUP_Go_Img.transform.localPosition.y, PUP_Go_Img.transform.localPosition.z );
					ReadyAniTime += Time.deltaTime;
					if(ReadyAniTime >= 0.8f){
						ReadyAniTime = 0.0f;
						ReadyState = 0;
						PUP_Ready_Img.renderer.enabled = false;
						PUP_Go_Img.renderer.enabled = false;
						PUP_Smoke_Img.renderer.enabled = false;
						PUP_Spark_Img.renderer.enabled = false;
						MainPlay_State = State.GamePlay;						
					}
				}			
				
				MiniMap_Arale();			
				// On stages where NowStage % 20 is 14, slot 1 gets SenbeMoveStopTime 1.0 in every
				// intro frame.
				if(NowStage % 20 == 14){
					PlayerUnit[1].SenbeMoveStopTime = 1.0f;	
				}
			}
			break;
		case State.GamePlay:
			EnemyDistanceOrder();
			PlayerDistanceOrder();
			
			Arale_Move_Operation();
			Arale_UI_Operation();
			Stop_Effect_Operation();
			Arale_Burning_UI_AniOperation();
			
			Gauge_Operation();
			UnitCoolTime_Operation();
			
			Enemy_Make_Operation();
			// Removal runs before PlayEnd_Operation, so units destroyed this frame are already
			// null when the end checks run.
			Char_Die_Operation();
			PlayEnd_Operation();
			
			StageClearTime_Operation();			
			RandomModeControlIconMove();			
			
			Endless_Operation();
			break;
		case State.Boss_Warnning:
			break;
		
		case State.BossEvent:
			// A false flag means the boss is arriving: living player units are knocked back and
			// the boss is made. Play then resumes with SoundCheck 10 to switch the music. For
			// example, stage 39 uses BossUnitIndex[3].
			if (BossClearEvent_Check == false) {
				for (int i = 0; i < PlayerUnit_MaxCount; i++) {
					if (PlayerUnit[i] != null && PlayerUnit[i].NowHP > 0) {
						PlayerUnit[i].KnockBack_BossSetting(1.0f, 150.0f);
					}
				}
				
				int BossStage = NowStage/10;
				Enemy_Unit_Make(BossUnitIndex[BossStage]);
				
				
				Play_BossOpenEvent_Panel.Dismiss();
				GamePlayStopCheck = false;
				MainPlay_State = State.GamePlay;
				SoundCheck = 10;
			}
			else {
				// Below stage 99 the clear image turns from 270 toward 360 degrees at 150 per
				// second and reaches the end after 0.6 s. At that point its scale is 0.1 + 0.9 =
				// 1.0. After 5 s the battle leaves with kind 2 when NowStage % 20 is 19, and with
				// kind 3 otherwise.
				if (NowStage < 99) {
					if (BossClearEventTime == 0.0f) {
						SoundEFF_Script._I.Play(71);
					}
						
					BossClearImgRotation +=  Time.deltaTime * 150f;
					if (BossClearImgRotation >= 90.0f) {
						BossClearImgRotation = 90.0f;
					}
										
					PBC_Clear_Img.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270 + BossClearImgRotation));
					PBC_Clear_Img.transform.localScale = new Vector3(0.1f + BossClearImgRotation * 0.01f, 
																						 0.1f + BossClearImgRotation * 0.01f, 
																						 1f);
					BossClearEventTime += Time.deltaTime;
							
					if (BossClearEventTime >= 5.0f) {
						BossClearEventTime = 0.0f;
						_G._I.Main_Operation = false;
						MainPlay_State = State.State_Changing;
						StateChangeCount = 0;
						if(NowStage %20 == 19){
							StateChangeKind = 2;
						}
						else{
							StateChangeKind = 3;
						}
					}
				}
				else {
					// From stage 99 on, the same animation plays, but at 5 s the timer is pinned
					// at 5 so this branch stops. The ending panel opens in place of
					// State_Changing.
					if (BossClearEventTime < 5.0f) {
						if (BossClearEventTime == 0.0f) {
							SoundEFF_Script._I.Play(71);
						}
						
						BossClearImgRotation +=  Time.deltaTime * 150f;
						if (BossClearImgRotation >= 90.0f) {
							BossClearImgRotation = 90.0f;
						}
											
						PBC_Clear_Img.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270 + BossClearImgRotation));
						PBC_Clear_Img.transform.localScale = new Vector3(0.1f + BossClearImgRotation * 0.01f, 
																							 0.1f + BossClearImgRotation * 0.01f, 
																							 1f);
						BossClearEventTime += Time.deltaTime;
								
						if (BossClearEventTime >= 5.0f) {
							BossClearEventTime = 5.0f;
							BossEndingIndex = 0;
							Play_BossClearEvent_Panel.Dismiss();
							Ending_Panel_Open();
							SoundBGM_Script._I.Play(0);
						}
					}
				}
			}
			break;
		
		case State.Stage_Clear:
			// The star scale pulses between 1.0 and 1.2, taking one second each way.
			if(PSC_Star_SizeKind == 0){
				PSC_Star_Size += Time.deltaTime * 0.2f;
				if(PSC_Star_Size >= 0.2f){
					PSC_Star_Size = 0.2f;
					PSC_Star_SizeKind = PSC_Star_SizeKind ^ 1;
				}
			}
			else{
				PSC_Star_Size -= Time.deltaTime * 0.2f;
				if(PSC_Star_Size <= 0.0f){
					PSC_Star_Size = 0.0f;
					PSC_Star_SizeKind = PSC_Star_SizeKind ^ 1;
				}
			}
			PSC_Star_Img.transform.localScale = new Vector3(1.0f+ PSC_Star_Size, 1.0f+ PSC_Star_Size, 1.0f);
			
			if(PSC_ButtonViewTime < 2.0f){
				PSC_ButtonViewTime += Time.deltaTime;
				if(PSC_ButtonViewTime >= 2.0f){
					PSC_Next_Button.gameObject.SetActive(true);					
				}
			}
			
			break;
		case State.Stage_Fail:
			break;
			
		case State.Pause:
			break;
			
		case State.State_Changing:
			// Only the first State_Changing frame does any work here.
			if(StateChangeCount == 0){
				StateChangeCount = 1;
				if(StateChangeKind == 1){
					RetryCheck = true;
				}
			}			
			break;
		}
		
		
		// SOUND BGM
		if(_G._I.Option_BG_Sound == 0){
			if(SoundCheck == 0){
				SoundCheck = 1;
				SoundBGM_Script._I.Stop();
				SoundPlayIndex = SoundEFF_Script._I.PlayBGM(69);
			}
			else if(SoundCheck == 1){
				// Waits until the effect started at step 0 stops before switching to BGM 1.
				if(SoundEFF_Script._I.IsPlaying(SoundPlayIndex) == false){
					SoundCheck = 2;
					SoundBGM_Script._I.Play(1);
				}
			}
			else if(SoundCheck == 10){
				SoundCheck = 11;
				SoundBGM_Script._I.Stop();
			}
			else if(SoundCheck == 11){
				if(SoundEFF_Script._I.IsPlaying(SoundPlayIndex) == false){
					SoundCheck = 12;
					SoundBGM_Script._I.Play(2);
				}
			}
		}
	}
	
	void Enemy_Make_Operation(){
		if(GamePlayStopCheck == true){return;}
		//#### STAGE  맵 형식의 스테이지 만들기		
		if(Endless_Stage_Check == false){			
			if(Enemy_Make_State == 0)	// 몬스터가 한마리씩 출몌 하는 루틴
			{
				Enemy_Make_State = 1;
				// Delays are in hundredths of a second: columns 4 and 5 while Player_UnitCount is
				// at most column 6, otherwise columns 7 and 8. For example, a range of 200 to 400
				// gives 2 to 4 seconds.
				if(Player_UnitCount <= _G._I.StageData[NowStage, 6]){
					Enemy_MakeTime = Random.Range((float)_G._I.StageData[NowStage, 4], (float)_G._I.StageData[NowStage, 5])*0.01f; 
				}
				else{
					Enemy_MakeTime = Random.Range((float)_G._I.StageData[NowStage, 7], (float)_G._I.StageData[NowStage, 8])*0.01f; 
				}
			}
			else if(Enemy_Make_State == 1){
				Enemy_MakeTime -= Time.deltaTime;
				if(Enemy_MakeTime <= 0.0f){
					Enemy_MakeTime = 0.0f;
					Enemy_Make_State = 0;
					// Columns 10, 12, 14 and 16 are cumulative percent weights for the units in 9,
					// 11, 13 and 15, and any remainder makes the unit in 17. For example, weights
					// 40, 30, 20 and 10 with rand 75 fall in the third band (70 to 89). Unit ids
					// are offset by 12.
					int rand = Random.Range(0, 100);
					if(rand < _G._I.StageData[NowStage, 10]){
						Enemy_Unit_Make(12 + _G._I.StageData[NowStage, 9]);
					}
					else if(rand < _G._I.StageData[NowStage, 10] + _G._I.StageData[NowStage, 12]){
						Enemy_Unit_Make(12 + _G._I.StageData[NowStage, 11]);
					}
					else if(rand < _G._I.StageData[NowStage, 10] + _G._I.StageData[NowStage, 12] + _G._I.StageData[NowStage, 14]){
						Enemy_Unit_Make(12 + _G._I.StageData[NowStage, 13]);
					}
					else if(rand < _G._I.StageData[NowStage,10] + _G._I.StageData[NowStage, 12] + _G._I.StageData[NowStage, 14] + _G._I.StageData[NowStage, 16]){
						Enemy_Unit_Make(12 + _G._I.StageData[NowStage, 15]);
					}
					else{
						Enemy_Unit_Make(12 + _G._I.StageData[NowStage, 17]);
					}
					
				}
			}
		}
		else{
			if(Enemy_Make_State == 0)	// 몬스터가 한마리씩 출몌 하는 루틴
			{
				Enemy_Make_State = 1;
				// Same scheme per endless wave: delay columns 1 and 2 against 4 and 5 with a
				// threshold in column 3. Weights are in 7, 9, 11 and 13 for the units in 6, 8, 10
				// and 12, with the remainder going to 14.
				if(Player_UnitCount <= _G._I.EndlessStageData[Endless_Wave_Count, 3]){
					Enemy_MakeTime = Random.Range((float)_G._I.EndlessStageData[Endless_Wave_Count, 1], (float)_G._I.EndlessStageData[Endless_Wave_Count, 2])*0.01f; 
				}
				else{
					Enemy_MakeTime = Random.Range((float)_G._I.EndlessStageData[Endless_Wave_Count, 4], (float)_G._I.EndlessStageData[Endless_Wave_Count, 5])*0.01f; 
				}
				
				// Endless waves speed up with the total wave count. Waves 100 to 199 halve the
				// delay, and from 200 on it shrinks by 0.1 per wave, so wave 202 uses a factor of
				// 0.3; from wave 204 on it stays at 0.1.
				if(Endless_Wave_TotalCount >= 100){
					if(Endless_Wave_TotalCount < 200)	Enemy_MakeTime = Enemy_MakeTime * 0.5f;
					else Enemy_MakeTime = Enemy_MakeTime * Mathf.Max(0.1f, 0.5f - (Endless_Wave_TotalCount - 200)*0.1f);
				}
			}
			else if(Enemy_Make_State == 1){
				Enemy_MakeTime -= Time.deltaTime;
				if(Enemy_MakeTime <= 0.0f){
					Enemy_MakeTime = 0.0f;
					Enemy_Make_State = 0;
					int rand = Random.Range(0, 100);
					if(rand < _G._I.EndlessStageData[Endless_Wave_Count, 7]){
						Enemy_Unit_Make(12 + _G._I.EndlessStageData[Endless_Wave_Count, 6]);
					}
					else if(rand < _G._I.EndlessStageData[Endless_Wave_Count, 7] + _G._I.EndlessStageData[Endless_Wave_Count, 9]){
						Enemy_Unit_Make(12 + _G._I.EndlessStageData[Endless_Wave_Count, 8]);
					}
					else if(rand < (_G._I.EndlessStageData[Endless_Wave_Count, 7] + _G._I.EndlessStageData[Endless_Wave_Count, 9]+_G._I.EndlessStageData[Endless_Wave_Count, 11])){
						Enemy_Unit_Make(12 + _G._I.EndlessStageData[Endless_Wave_Count, 10]);
					}
					else if(rand < (_G._I.EndlessStageData[Endless_Wave_Count, 7] + _G._I.EndlessStageData[Endless_Wave_Count, 9]+_G._I.EndlessStageData[Endless_Wave_Count, 11]+_G._I.EndlessStageData[Endless_Wave_Count, 13])){
						Enemy_Unit_Make(12 + _G._I.EndlessStageData[Endless_Wave_Count, 12]);
					}
					else{
						Enemy_Unit_Make(12 + _G._I.EndlessStageData[Endless_Wave_Count, 14]);
					}
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// Destroys the objects of units flagged Destroy_Check and nulls their slots. The MaxCount
	/// bounds are not lowered, so later scans still pass over empty slots.
	/// </summary>
	void Char_Die_Operation(){
		// 유닛 제거		
		for(int i = 0; i < PlayerUnit_MaxCount; i++){
			if(PlayerUnit[i] != null && PlayerUnit[i].Destroy_Check == true){
				Destroy(PlayerUnit[i].gameObject);
				PlayerUnit[i] = null;
				Player_UnitCount--;
				if(Player_UnitCount < 0)
					Player_UnitCount = 0;
			}
		}
		// Enemy removals keep no live count, unlike the player side.
		for(int i = 0; i < EnemyUnit_MaxCount; i++){
			if(EnemyUnit[i] != null && EnemyUnit[i].Destroy_Check == true){
				Destroy(EnemyUnit[i].gameObject);
				EnemyUnit[i] = null;
			}
		}		
	}
}
