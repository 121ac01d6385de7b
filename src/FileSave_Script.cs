/*
 * Saves the game's global state in _G._I to one binary file and loads it back. DBFileCheck runs
 * first and creates the folder. When the file is missing, it sets defaults, resets slots 0 and 1
 * with SaveDataReset and writes them with FileSave; otherwise it calls FileLoad. FileSave and
 * FileLoad visit the same fields in the same order, through InPutByte and OutPutVariable overloads
 * picked by each field's type, and advance a shared cursor by that type's width. The file has no
 * header, tags or lengths, so its layout comes only from that order and those types.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;

public class FileSave_Script : MonoBehaviour
{
	DirectoryInfo Dir;
	/// <summary>
	/// Set only by DBFileCheck and then used by FileSave and FileLoad, so DBFileCheck must run
	/// before either of them or they dereference null.
	/// </summary>
	FileInfo file;
	/// <summary>
	/// Opened and closed again inside each FileSave and FileLoad call, so it holds no open handle
	/// between calls.
	/// </summary>
	FileStream filestream;

	/// <summary>
	/// Size of the scratch buffer for both saving and loading. Everything FileSave writes must fit
	/// in it, or Array.Copy or the byte index throws part way through. FileLoad never reads more
	/// than this many bytes.
	/// </summary>
	int SaveFileLength = 6144; // 저장 가능 파일 크기
    
    /// <summary>
    /// Makes sure the save folder and file exist, then leaves _G._I either filled with first-run
    /// defaults that have just been written to disk or filled from the existing file.
    /// </summary>
    public void DBFileCheck()
	{
		string _DirName = "DataFile"; // 생성할 폴더명
		// The path is relative to OutPathString(), and no separator is inserted between that
		// prefix and the folder name.
		string _FileName = _DirName + "/DSD.dat"; // 생성할 파일명
		
		// 파일 체크하기
		Dir = new DirectoryInfo (_G._I.OutPathString() + _DirName);
		// Create runs only when the folder is missing, so later runs leave the folder as it is.
		if (!Dir.Exists) {
			// 파일 폴더가 존재하지 않는다면 생성(1회 실행)
			Dir.Create();
		}
		
		file = new FileInfo( _G._I.OutPathString() + _FileName );
		// A missing file is the only test for a first run, so deleting DSD.dat brings back every
		// default below, along with the fresh slots.
		if (!file.Exists) {
			// 파일이 존재하지 않는다면 최초 1회 생성

			//초기값 셋팅
			_G._I.Player_ZEMI_Point = 450; // 제미포인트
			_G._I.Player_BuyCash_Result = 0;
			_G._I.Player_ReviewCheck = false;

			// The loop is driven by the array's own length, so resizing Player_TempVariable
			// changes how many bytes FileSave writes here.
			for(int i=0; i < _G._I.Player_TempVariable.Length; i++)
			{
				_G._I.Player_TempVariable[i] = 0; 
			}
			_G._I.Option_Eff_Sound = 0;
			_G._I.Option_BG_Sound = 0;
			_G._I.Option_Vibration = 0;
			_G._I.Option_Control = 2;
			// This value is kept for any system language that the checks below do not match.
			_G._I.Option_Language = 1; // 0 = 한글 / 1 = 영어 ,  2 = 일본어


			//유니티 게임 언어 셋팅 초기 설정
			string _Language = Application.systemLanguage.ToString ();
			// The match compares the enum name as text. For example, SystemLanguage.Korean gives
			// "Korean" and sets 0, while SystemLanguage.French matches nothing and leaves 1.
			if (_Language.Equals ("Korean")) {
				_G._I.Option_Language = 0;
			} else if (_Language.Equals ("English")) {
				_G._I.Option_Language = 1;
			} else if (_Language.Equals ("Japanese")) {
				_G._I.Option_Language = 2;
			}


			//슬롯 초기화
			for(int i = 0; i < 2; i++)
			{
				// Only slots 0 and 1 are reset here, but FileSave and FileLoad walk every entry of
				// SaveData.
				SaveDataReset(i);
			}
			
			// 파일 생성
			FileSave (); // 파일 초기 저장
			
			print ("파일 최초 생성!");
		} 
		else {
			// 파일이 존재할 경우 데이터 불러오기
			FileLoad();
		}
	}
	
	/// <summary>
	/// Puts one save slot back to a new-game state. Defaults are written first, then fixed
	/// overrides, and then, when Cheat_Check_1 is set, unlocks that replace those overrides. Moving
	/// these blocks changes which value wins.
	/// </summary>
	public void SaveDataReset(int Slot_Index)
	{
		//슬롯 초기화
		_G._I.SaveData [Slot_Index].EmptyCheck = false;
		_G._I.SaveData [Slot_Index].Char_Level = 1;
		_G._I.SaveData [Slot_Index].Char_Gold = 1000;
		_G._I.SaveData [Slot_Index].Char_EXP = 0;
		_G._I.SaveData [Slot_Index].Char_SkillPoint = 0;
		_G._I.SaveData [Slot_Index].Char_Star = 0;
		_G._I.SaveData [Slot_Index].PlayTime_S = 0;
		_G._I.SaveData [Slot_Index].PlayTime_M = 0; 
		_G._I.SaveData [Slot_Index].PlayTime_H = 0; 
		_G._I.SaveData [Slot_Index].LastClearStage = 0; 
		
		
		// Unit_Level's length also indexes Unit_Lock and rows of UnitUpgradeData, so both must
		// have at least as many entries. Each unit's starting lock value is copied from column 0
		// of its table row.
		for(int i = 0; i < _G._I.SaveData[Slot_Index].Unit_Level.Length; i++)
		{
			_G._I.SaveData [Slot_Index].Unit_Level [i] = 1;
			_G._I.SaveData [Slot_Index].Unit_Lock [i] = _G._I.UnitUpgradeData[i,0]; // 0 = 잠금 , 100 = 잠금 해제. 최초 게임 시작은 첫 번째 캐릭터만
		}
		// These two assignments come after the loop, so units 0 and 1 get these values whatever
		// UnitUpgradeData holds for them.
		_G._I.SaveData[Slot_Index].Unit_Lock[0] = 100; // 첫 번째 캐릭터만 잠금해제
		_G._I.SaveData[Slot_Index].Unit_Lock[1] = 0; // 두 번째 캐릭터 잠금 상태
		
		// This runs after the overrides above, so every unit is unlocked, including unit 1.
		if(_G._I.Cheat_Check_1 == true) // 치트 키 작동 시 저장데이터 해금시킬 부분
		{
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Unit_Level.Length; i++)
			{
				_G._I.SaveData [Slot_Index].Unit_Level [i] = 1;
				_G._I.SaveData [Slot_Index].Unit_Lock [i] = 100; // 0 = 잠금 , 100 = 잠금 해제. 최초 게임 시작은 첫 번째 캐릭터만
			}
			
		}
		
		
		
		//캐릭터 아이템 슬롯 초기화
		for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Chipset_Slot.Length; i++)
		{
			// The same index i also writes the matching grade and bag-index arrays, so they must
			// be at least as long as Arale_Chipset_Slot.
			_G._I.SaveData [Slot_Index].Arale_Chipset_Slot [i] = 0;
			_G._I.SaveData [Slot_Index].Arale_Chipset_Grade_Slot [i] = 0;
			_G._I.SaveData [Slot_Index].Arale_Chipset_BagIndex_Slot [i] = 0;
		}
		
		//여신인 3번은 칩셋이 영구적으로 장착되어있음
		_G._I.SaveData[Slot_Index].Arale_Chipset_Slot[2] = -1;
		// This line and the one above set entries 2 and 3 to -1 after the zeroing loop, so the
		// array needs at least four entries. Arale_Skill_Slot below follows the same pattern.
		_G._I.SaveData[Slot_Index].Arale_Chipset_Slot[3] = -1;
		
		for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Skill_Slot.Length; i++)
		{
			_G._I.SaveData [Slot_Index].Arale_Skill_Slot [i] = 0;
			_G._I.SaveData [Slot_Index].Arale_Skill_Grade_Slot [i] = 0;
		}
		
		//최초 게임 시작은 성지 스킬 1번만 착용
		_G._I.SaveData[Slot_Index].Arale_Skill_Slot[0] = 1;
		// Entry 0 gets skill 1 at grade 1, and the -1 assignments that follow need
		// Arale_Skill_Slot to have at least four entries.
		_G._I.SaveData[Slot_Index].Arale_Skill_Grade_Slot[0] = 1;
		//여신인 3번은 스킬이 영구적으로 착용되어있음
		_G._I.SaveData[Slot_Index].Arale_Skill_Slot[2] = -1;
		_G._I.SaveData[Slot_Index].Arale_Skill_Slot[3] = -1;
		
		
		
		for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Chipset_Bag.Length; i++)
		{
			_G._I.SaveData [Slot_Index].Arale_Chipset_Bag [i] = 0;
			_G._I.SaveData [Slot_Index].Arale_Chipset_Grade_Bag [i] = 0;
			_G._I.SaveData [Slot_Index].Arale_Chipset_Equip_Bag [i] = false;
		}
		
		for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Skill_Bag.Length; i++)
		{
			_G._I.SaveData [Slot_Index].Arale_Skill_Bag [i] = 0;
			_G._I.SaveData [Slot_Index].Arale_Skill_Grade_Bag [i] = 0;
			_G._I.SaveData [Slot_Index].Arale_Skill_Equip_Bag [i] = false;
		}
		
		//무기 가방칸에 성직자 무기 착용으로 시작
		_G._I.SaveData[Slot_Index].Arale_Skill_Bag[0] = 1;
		// Bag entry 0 is filled and marked equipped after the clearing loop. Its matching grade
		// and equip arrays must be at least as long as Arale_Skill_Bag.
		_G._I.SaveData[Slot_Index].Arale_Skill_Grade_Bag[0] = 1;
		_G._I.SaveData[Slot_Index].Arale_Skill_Equip_Bag[0] = true;
		
		
		// Ownership comes from column 0 of AbilityData. For example, a row whose column 0 is 0
		// starts owned at 1, and any other value starts at 0. Every grade starts at 0.
		for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Ability_Bag.Length; i++)
		{
			if(_G._I.AbilityData[i,0] == 0){ // 처음부터 보유하고 있는 능력
				_G._I.SaveData [Slot_Index].Arale_Ability_Bag [i] = 1;
			}
			else{
				_G._I.SaveData [Slot_Index].Arale_Ability_Bag [i] = 0;
			}
			_G._I.SaveData [Slot_Index].Arale_Ability_Grade_Bag [i] = 0;
		}
		
		
		
		for(int i = 0; i < _G._I.SaveData[Slot_Index].ItemListOrder.Length; i++)
		{
			// Writes the identity order. For example, a length of 4 gives 0, 1, 2, 3.
			_G._I.SaveData [Slot_Index].ItemListOrder[i] = i;
		}
		
		// The world-map sizes 2×5 and 2×5×20 are written as literals here, in the cheat block, in
		// FileSave and in FileLoad. Changing an array's dimensions means changing every one of
		// these loops together.
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 5; j++)
			{
				_G._I.SaveData[Slot_Index].WM_Open[i,j] = false; // 월드맵 오픈(잠금)
			}
		}
		
		//난이도별 첫번째 스테이지 기본적으로 오픈
		_G._I.SaveData[Slot_Index].WM_Open[0,0] = true; // 월드맵 오픈(잠금)
		// After the clearing loop, only map 0 is opened, once for each value of the first index.
		_G._I.SaveData[Slot_Index].WM_Open[1,0] = true;
		
		
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 5; j++)
			{
				// Clears 2×5×20 = 200 stage flags for each slot.
				for(int k = 0; k < 20; k++)
				{
					_G._I.SaveData[Slot_Index].WM_StageOpen[i,j,k] = false; // 스테이지 오픈(잠금)
				}
			}
			
		}
		
		//난이도별 첫번째 스테이지 기본적으로 오픈
		_G._I.SaveData[Slot_Index].WM_StageOpen[0,0,0] = true; // 월드맵 오픈(잠금)
		// Only stage 0 of map 0 is opened, once for each value of the first index.
		_G._I.SaveData[Slot_Index].WM_StageOpen[1,0,0] = true;
		
		// Opens all 10 maps and all 200 stages, then sets LastClearStage to 100. It runs after the
		// defaults, so it replaces them.
		if(_G._I.Cheat_Check_1 == true) // 치트 키 작동 시 저장데이터 해금시킬 부분
		{
			
			for(int i = 0; i < 5; i++)
			{
				_G._I.SaveData[Slot_Index].WM_Open[0,i] = true;
				_G._I.SaveData[Slot_Index].WM_Open[1,i] = true;
			}
			
			for(int i = 0; i < 5; i++)
			{
				for(int j = 0; j < 20; j++)
				{
					_G._I.SaveData[Slot_Index].WM_StageOpen[0,i,j] = true; 
					_G._I.SaveData[Slot_Index].WM_StageOpen[1,i,j] = true;
				}
				
			}
			
			
			// Replaces the 0 set at the top of this method.
			_G._I.SaveData[Slot_Index].LastClearStage = 100;
			
		}
		
		
		
		// Every star count starts at 0 across all 200 stage positions.
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 5; j++)
			{
				for(int k = 0; k < 20; k++)
				{
					_G._I.SaveData[Slot_Index].WM_ClearStar[i,j,k] = 0; // 클리어 별 획득 초기 값.
				}
			}
		}
		
		_G._I.SaveData[Slot_Index].WM_Mode_Check = 0; // 노멀 모드(0) , 하드 모드(1)
		
		// Every first-clear flag starts as false across all 200 stage positions.
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 5; j++)
			{
				for(int k = 0; k < 20; k++)
				{
					_G._I.SaveData[Slot_Index].WM_StageGetGoldCheck[i,j,k] = false; // 스테이지 첫 클리어 시 얻을 수 있는 골드량
				}
			}
		}
		
		
		//업적 보상 초기화
		for(int i = 0; i < _G._I.SaveData[Slot_Index].AchieveCheck.Length; i++)
		{
			// The loop is driven by AchieveCheck's length, so resizing it also changes FileSave's
			// layout.
			_G._I.SaveData[Slot_Index].AchieveCheck[i] = 0;
		}
		
		//업적 횟수 초기화
		for(int i = 0; i < _G._I.SaveData[Slot_Index].AchieveCount.Length; i++)
		{
			_G._I.SaveData[Slot_Index].AchieveCount[i] = 0;
		}
		
		//엔들레스 초기화
		for(int i = 0; i < _G._I.SaveData[Slot_Index].EndlessWaveCount.Length; i++)
		{
			// All five endless arrays are indexed by EndlessWaveCount's length, so each must be at
			// least as long as it.
			_G._I.SaveData[Slot_Index].EndlessWaveCount[i] = 0;
			_G._I.SaveData[Slot_Index].Endless_PlayTime_S[i] = 0;
			_G._I.SaveData[Slot_Index].Endless_PlayTime_M[i] = 0;
			_G._I.SaveData[Slot_Index].Endless_PlayTime_H[i] = 0;
			_G._I.SaveData[Slot_Index].Endless_PlayTime_Total[i] = 0;
		}
		
		//여분 변수 초기화
		for(int i = 0; i < _G._I.SaveData[Slot_Index].TempVariable.Length; i++)
		{
			_G._I.SaveData[Slot_Index].TempVariable[i] = 0;
		}
	}
	
	/// <summary>
	/// Packs _G._I into a buffer in a fixed order and writes the used part to the file opened by
	/// DBFileCheck. Any field added here must be added at the same point in FileLoad.
	/// </summary>
	public void FileSave() // 파일 저장하기
	{
		// 저장 가능 파일 크기만큼 byte배열 생성
		byte[] _SaveFile = new byte[SaveFileLength];
		
		// The write cursor. After the last field it equals the number of bytes produced, which is
		// also the count written to disk.
		int _FileStartIndex = 0;
		
		//공통 정보
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Option_Eff_Sound); 
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Option_BG_Sound); 
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Option_Vibration); 
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Option_Control); 
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Option_Language); 
		
		// The overload, and so the number of bytes written, depends on each field's declared type.
		// Changing a type moves every later offset.
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Player_ZEMI_Point); 
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Player_BuyCash_Result); 
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Player_ReviewCheck); 
		
		
		// Global fields come first. Their total width sets where slot 0 begins.
		for(int j = 0; j < _G._I.Player_TempVariable.Length; j++)
		{
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Player_TempVariable[j]); 
		}
		
		//튜토리얼
		for (int i = 0; i < _G._I.TutorialCheck.Length; i++)
		{
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.TutorialCheck[i]); 
		}
		
		// Player_reviewCheck and Player_ReviewCheck are separate members, each with its own
		// position.
		InPutByte (_SaveFile, ref _FileStartIndex, _G._I.Player_reviewCheck);
		
		
		// Slots are written one after another with no separator. Slot k starts right after slot
		// k-1's last field, so its offset depends on every array length in the slot layout.
		for(int Slot_Index = 0; Slot_Index < _G._I.SaveData.Length; Slot_Index++)
		{
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].EmptyCheck); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Char_Level); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Char_Gold); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Char_EXP); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Char_SkillPoint); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Char_Star); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].PlayTime_S); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].PlayTime_M); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].PlayTime_H); 
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].LastClearStage); 
			
			
			// Unit level and lock values are interleaved per unit, not written as two blocks.
			// FileLoad must interleave them the same way.
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Unit_Level.Length; i++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Unit_Level [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Unit_Lock [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Chipset_Slot.Length; i++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Chipset_Slot [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Chipset_Grade_Slot [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Chipset_BagIndex_Slot [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Skill_Slot.Length; i++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Skill_Slot [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Skill_Grade_Slot [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Chipset_Bag.Length; i++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Chipset_Bag [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Chipset_Grade_Bag [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Chipset_Equip_Bag [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Skill_Bag.Length; i++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Skill_Bag [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Skill_Grade_Bag [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Skill_Equip_Bag [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Ability_Bag.Length; i++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Ability_Bag [i]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Arale_Ability_Grade_Bag [i]);
			}
			
			
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].ItemListOrder.Length; i++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].ItemListOrder[i]); 
			}
			
			// These nested literal bounds must match both the array shapes and the loops in
			// FileLoad.
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].WM_Open[i,j]); 
				}
			}
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					for(int k = 0; k < 20; k++)
					{
						InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].WM_StageOpen[i,j,k]); 
					}
				}
				
			}
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					for(int k = 0; k < 20; k++)
					{
						InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].WM_ClearStar[i,j,k]); 
					}
				}
			}
			
			// A single value sits between the star block and the gold-flag block. Its position is
			// fixed by everything before it.
			InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].WM_Mode_Check); 
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					for(int k = 0; k < 20; k++)
					{
						InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].WM_StageGetGoldCheck[i,j,k]); 
					}
				}
			}
			
			//업적 보상관련
			for(int j = 0; j <_G._I.SaveData[Slot_Index].AchieveCheck.Length; j++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].AchieveCheck[j]);
			}
			
			for(int j = 0; j <_G._I.SaveData[Slot_Index].AchieveCount.Length; j++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].AchieveCount[j]);
			}
			
			for(int j = 0; j < _G._I.SaveData[Slot_Index].EndlessWaveCount.Length; j++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].EndlessWaveCount[j]);
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Endless_PlayTime_S[j]); 
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Endless_PlayTime_M[j]); 
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Endless_PlayTime_H[j]); 
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].Endless_PlayTime_Total[j]); 
			}
			//여분 변수
			for(int j = 0; j < _G._I.SaveData[Slot_Index].TempVariable.Length; j++)
			{
				InPutByte (_SaveFile, ref _FileStartIndex, _G._I.SaveData[Slot_Index].TempVariable[j]);
			}
			
		}
		
		
		// 파일에 저장
		filestream = file.OpenWrite();
		// Only the first _FileStartIndex bytes are written, not all SaveFileLength bytes.
		filestream.Write (_SaveFile, 0, _FileStartIndex);
		// Closed right away, so the file can be reopened by the next save or load.
		filestream.Close();

		// Logs the byte count. Comparing it with SaveFileLength shows how much room is left.
		print ("파일 저장 성공 = " + _FileStartIndex);
			
		
	}
	
	/// <summary>
	/// Reads the file into a fixed buffer and copies values into _G._I in exactly FileSave's order.
	/// The result depends on the current array lengths matching those used when the file was
	/// written.
	/// </summary>
	public void FileLoad() // 파일 불러오기
	{
		//글로벌 변수 설정 초기화 처리
		byte[] _LoadFile = new byte[SaveFileLength];
					
					
		// Read cursor. Each OutPutVariable call moves it by the width of the type it decodes.
		int _FileStartIndex = 0;
		

		// Uses the FileInfo set by DBFileCheck.
		filestream = file.OpenRead();
		// Asks for up to SaveFileLength bytes. Any buffer bytes not filled stay zero, so fields
		// past that point decode as 0 or false.
		filestream.Read(_LoadFile, 0, SaveFileLength);
		
		// Each line must mirror the matching InPutByte call in FileSave. A missing, extra or
		// reordered field shifts every value after it.
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Option_Eff_Sound);
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Option_BG_Sound);
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Option_Vibration);
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Option_Control);
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Option_Language); 

		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Player_ZEMI_Point); 
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Player_BuyCash_Result); 
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Player_ReviewCheck); 
		
		
		for(int j = 0; j < _G._I.Player_TempVariable.Length; j++)
		{
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Player_TempVariable[j]); 
		}
		
		//튜토리얼
		for (int i = 0; i < _G._I.TutorialCheck.Length; i++)
		{
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.TutorialCheck[i]); 
		}
		
		// Reads the byte or bytes that FileSave wrote for Player_reviewCheck after the tutorial
		// flags.
		OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.Player_reviewCheck);
		
		
		
		// Loops over the current SaveData length, which must match the slot count the file was
		// written with.
		for(int Slot_Index = 0; Slot_Index < _G._I.SaveData.Length; Slot_Index++)
		{
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].EmptyCheck);
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Char_Level);
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Char_Gold);
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Char_EXP);
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Char_SkillPoint); 
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Char_Star); 
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].PlayTime_S); 
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].PlayTime_M); 
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].PlayTime_H); 
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].LastClearStage); 
			
			
			
			
			// Reads the unit values in the same interleaved level, lock order that FileSave used.
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Unit_Level.Length; i++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Unit_Level [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Unit_Lock [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Chipset_Slot.Length; i++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Chipset_Slot [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Chipset_Grade_Slot [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Chipset_BagIndex_Slot [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Skill_Slot.Length; i++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Skill_Slot [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Skill_Grade_Slot [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Chipset_Bag.Length; i++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Chipset_Bag [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Chipset_Grade_Bag [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Chipset_Equip_Bag [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Skill_Bag.Length; i++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Skill_Bag [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Skill_Grade_Bag [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Skill_Equip_Bag [i]);
			}
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].Arale_Ability_Bag.Length; i++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Ability_Bag [i]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Arale_Ability_Grade_Bag [i]);
			}
			
			
			for(int i = 0; i < _G._I.SaveData[Slot_Index].ItemListOrder.Length; i++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].ItemListOrder[i]);
			}
			
			// The literal bounds must match FileSave's loops, so that reading and writing step
			// through the same number of entries.
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].WM_Open[i,j]);
				}
			}
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					for(int k = 0; k < 20; k++)
					{
						OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].WM_StageOpen[i,j,k]);
					}
				}
				
			}
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					for(int k = 0; k < 20; k++)
					{
						OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].WM_ClearStar[i,j,k]);
					}
				}
			}
			
			OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].WM_Mode_Check);
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					for(int k = 0; k < 20; k++)
					{
						OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].WM_StageGetGoldCheck[i,j,k]);
					}
				}
			}
			
			//업적 보상관련
			for(int j = 0; j <_G._I.SaveData[Slot_Index].AchieveCheck.Length; j++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].AchieveCheck[j]);
			}
			
			for(int j = 0; j <_G._I.SaveData[Slot_Index].AchieveCount.Length; j++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].AchieveCount[j]);
			}
			
			for(int j = 0; j < _G._I.SaveData[Slot_Index].EndlessWaveCount.Length; j++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].EndlessWaveCount[j]);
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Endless_PlayTime_S[j]); 
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Endless_PlayTime_M[j]); 
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Endless_PlayTime_H[j]); 
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].Endless_PlayTime_Total[j]); 
			}
			//여분 변수
			for(int j = 0; j < _G._I.SaveData[Slot_Index].TempVariable.Length; j++)
			{
				OutPutVariable (_LoadFile, ref _FileStartIndex, ref _G._I.SaveData[Slot_Index].TempVariable[j]);
			}
		}
		
		// Length is read before Close and is the file's size, not the number of bytes decoded.
		print ( "파일 로드 성공 = " + filestream.Length);
	
		
		// 스트림 닫기
		filestream.Close();
	}
	
	// 파일 저장시 사용하는 변수 타입에 맞춰서 바이트 코어 스트림에 작성하는 부분
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, bool InPutData)
	{
		// GetBytes(bool) gives one byte, 1 for true and 0 for false, so the cursor moves by 1.
		byte[] _bool = BitConverter.GetBytes (InPutData);
		// Array.Copy throws if the bytes would run past the end of the buffer. This is what stops
		// a save that is larger than SaveFileLength.
		Array.Copy (_bool, 0, OutPutData, OutPutStartIndex, _bool.Length);
		OutPutStartIndex += _bool.Length;
	}
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, byte InPutData)
	{
		// The byte is stored as it is, and indexing past the buffer throws.
		OutPutData [OutPutStartIndex] = InPutData;
		OutPutStartIndex ++;
	}
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, short InPutData)
	{
		// Two bytes in the machine's byte order, as given by BitConverter.IsLittleEndian.
		byte[] _short = BitConverter.GetBytes (InPutData);
		Array.Copy (_short, 0, OutPutData, OutPutStartIndex, _short.Length);
		OutPutStartIndex += _short.Length;
	}
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, int InPutData)
	{
		
		// Four bytes in the machine's byte order. For example, 1000 on a little-endian machine
		// becomes E8 03 00 00, and the cursor moves by 4.
		byte[] _int = BitConverter.GetBytes (InPutData);
		Array.Copy (_int, 0, OutPutData, OutPutStartIndex, _int.Length);
		OutPutStartIndex += _int.Length;
	}
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, float InPutData)
	{
		// Four bytes in IEEE 754 single-precision layout, in machine byte order.
		byte[] _float = BitConverter.GetBytes (InPutData);
		Array.Copy (_float, 0, OutPutData, OutPutStartIndex, _float.Length);
		OutPutStartIndex += _float.Length;
	}
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, long InPutData)
	{
		// Eight bytes, in machine byte order.
		byte[] _long = BitConverter.GetBytes (InPutData);
		Array.Copy (_long, 0, OutPutData, OutPutStartIndex, _long.Length);
		OutPutStartIndex += _long.Length;
	}
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, double InPutData)
	{
		// Eight bytes in IEEE 754 double-precision layout, in machine byte order.
		byte[] _double = BitConverter.GetBytes (InPutData);
		Array.Copy (_double, 0, OutPutData, OutPutStartIndex, _double.Length);
		OutPutStartIndex += _double.Length;
	}
	private void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, string InPutData)
	{
		// Writes raw UTF-8 with no length or terminator, so the reader must already know the byte
		// count.
		byte[] _string = Encoding.UTF8.GetBytes (InPutData);
		Array.Copy (_string, 0, OutPutData, OutPutStartIndex, _string.Length);
		OutPutStartIndex += _string.Length;
	}
	private void InPutStringLength(byte[] OutPutData, ref int OutPutStartIndex, string InPutData)
	{
		// Writes the UTF-8 byte count as a 4-byte int, to be written just before the string
		// itself. For example, "가" is 3 bytes, so 3 is stored. On load, read that int first and
		// pass it as OutPutDataSize.
		InPutByte (OutPutData, ref OutPutStartIndex, Encoding.UTF8.GetBytes (InPutData).Length);
	}
	
	
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref bool InPutData)
	{
		// Reads one byte, and ToBoolean turns any nonzero byte into true. The step of 1 matches
		// the one byte written on save.
		InPutData = BitConverter.ToBoolean (OutPutData, OutPutStartIndex);
		OutPutStartIndex ++;
	}
	
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref byte InPutData)
	{
		// Copies one byte straight from the buffer, matching the byte overload of InPutByte.
		InPutData = OutPutData [OutPutStartIndex];
		OutPutStartIndex ++;
	}
	
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref short InPutData)
	{
		// The step must equal the GetBytes width on the save side, which is 2 for short.
		InPutData = BitConverter.ToInt16 (OutPutData, OutPutStartIndex);
		OutPutStartIndex += 2;
	}
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref int InPutData)
	{
		// Four bytes for int, matching InPutByte. Reading on a machine with the other byte order
		// would give a different value.
		InPutData = BitConverter.ToInt32(OutPutData, OutPutStartIndex);
		OutPutStartIndex += 4;
	}
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref float InPutData)
	{
		// Four bytes for float.
		InPutData = BitConverter.ToSingle (OutPutData, OutPutStartIndex);
		OutPutStartIndex += 4;
	}
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref long InPutData)
	{
		// Eight bytes for long.
		InPutData = BitConverter.ToInt64 (OutPutData, OutPutStartIndex);
		OutPutStartIndex += 8;
	}
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref double InPutData)
	{
		// Eight bytes for double.
		InPutData = BitConverter.ToDouble (OutPutData, OutPutStartIndex);
		OutPutStartIndex += 8;
	}
	private void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, int OutPutDataSize,  ref string InPutData)
	{
		// OutPutDataSize counts bytes, not characters. For example, a 3-byte size gives the single
		// character "가".
		InPutData = Encoding.UTF8.GetString (OutPutData, OutPutStartIndex, OutPutDataSize);
		OutPutStartIndex += OutPutDataSize;
	}
}
