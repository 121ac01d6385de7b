/*
 * Resolves how a play session ends and keeps the per-frame bookkeeping that feeds that decision,
 * all stored in the save record of the active slot (_G._I.SaveData[_G._I.Slot_Index]).
 * PlayEnd_Operation waits out DieCheckTime and then takes one of three paths: a failure that still
 * pays out gold, a failure that records an endless run in a three-place table, or a normal-stage
 * clear or boss warning chosen by the stage's place in its group of 20. Clears go through
 * StageClearResult, which grades stars, pays gold, rolls item drops, unlocks the next stage,
 * grants achievements and saves. StageClearTime_Operation supplies the run time that the grading
 * and the endless table compare. The random-mode and endless methods drain wave HP pools to end or
 * advance a wave, and Player_Unit_Make fills the first free PlayerUnit slot and keeps
 * PlayerUnit_MaxCount as the loop bound for that array.
 */
using UnityEngine;
using System;


public partial class Main_Play_Script : MonoBehaviour {

    /// <summary>
    /// Acts only while DieCheckTime is above zero. The timer counts down by frame time, and the
    /// result is resolved on the frame it crosses zero. It is then clamped to exactly 0 so later
    /// calls skip the whole block and the result is applied only once.
    /// </summary>
    void PlayEnd_Operation() {
        if(DieCheckTime > 0) {
            DieCheckTime -= Time.deltaTime;
            if(DieCheckTime <= 0) {
                DieCheckTime = 0;
                
                // Set before any branching, so every outcome that passes the timer halts play,
                // including boss stages where neither BossDieCheck nor BaseDieCheck is set.
                GamePlayStopCheck = true;
                
                // Failure path. Gold gathered during the run in StageClearGetGold is still
                // credited, with the stored balance capped at MainMenuScript.GoldMAX, while the
                // achievement total below receives the uncapped amount.
                if(AraleDieCheck) {
                    _G._I.SaveData[_G._I.Slot_Index].Char_Gold += StageClearGetGold;
                    if(_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= MainMenuScript.GoldMAX) {
                        _G._I.SaveData[_G._I.Slot_Index].Char_Gold = MainMenuScript.GoldMAX;
                    }
                    
                    MainMenuScript.AchieveGoldSum(StageClearGetGold);
                    
                    MainPlay_State = State.Stage_Fail;
                    if(!Endless_Stage_Check) {
                        Play_Stage_Fail_Panel_Open();
                    }
                    else {
                        // The endless table holds three places, best first, at indexes 0..2. The
                        // run's result is Endless_Wave_TotalCount + 1, the wave it died in. A
                        // higher wave ranks higher, and an equal wave ranks higher only with a
                        // strictly smaller total time. For example, with places {30, 25, 20}, a
                        // run reaching wave 25 faster than place 1 skips this branch, enters the
                        // next one, moves 25 down to place 2 and drops the old 20.
                        if((Endless_Wave_TotalCount + 1) > _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[0] ||
                           ((Endless_Wave_TotalCount + 1) == _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[0] && 
                            StageClearTime_Total < _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[0])) {
                            // The shift goes bottom-up, copying 1 into 2 before 0 into 1.
                            // Reversing the order would overwrite place 1 before it is saved,
                            // losing one record.
                            _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[2] = 
                                _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[1];
                            
                            _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[1] = 
                                _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[0];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[1] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[0];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[1] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[0];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[1] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[0];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[1] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[0];
                            
                            // The new record is stored as the wave number plus both the H/M/S
                            // clock and the float total. Only the total is used for later
                            // tie-breaks.
                            _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[0] = Endless_Wave_TotalCount + 1;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[0] = StageClearTime_H;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[0] = StageClearTime_M;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[0] = StageClearTime_S;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[0] = StageClearTime_Total;
                        }
                        else if((Endless_Wave_TotalCount + 1) > _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[1] ||
                                ((Endless_Wave_TotalCount + 1) == _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[1] && 
                                 StageClearTime_Total < _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[1])) {
                            _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[2] = 
                                _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[1];
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[2] =
                                _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[1];
                            
                            _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[1] = Endless_Wave_TotalCount + 1;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[1] = StageClearTime_H;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[1] = StageClearTime_M;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[1] = StageClearTime_S;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[1] = StageClearTime_Total;
                        }
                        else if((Endless_Wave_TotalCount + 1) > _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[2] ||
                                ((Endless_Wave_TotalCount + 1) == _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[2] && 
                                 StageClearTime_Total < _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[2])) {
                            _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[2] = Endless_Wave_TotalCount + 1;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[2] = StageClearTime_H;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[2] = StageClearTime_M;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[2] = StageClearTime_S;
                            _G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_Total[2] = StageClearTime_Total;
                        }
                        
                        // The endless result panel and the leaderboard update run whether or not
                        // the run made the table.
                        Play_EndlessClear_Panel_Open();
                        
                        _G._I.IOSLeaderboardUpdate();
                    }
                    // A single save covers both the gold credit and any table change on this
                    // failure path.
                    _G._I.FileSave();
                }
                else {
                    // Clear decisions exist only for normal stages. On an endless stage that did
                    // not fail, this block does nothing beyond the stop flag set above.
                    if(!Endless_Stage_Check) {
                        // NowStage % 20 is the position inside a group of 20 stages. Position 4 is
                        // the random-mode stage, whose end comes from RandomClearCheck, so it
                        // clears with no further condition. Positions 9 and 19 are boss stages, 14
                        // also clears with no further condition, and every other position needs
                        // BaseDieCheck.
                        if(NowStage % 20 == 4) {
                            StageClearResult();
                            Play_Stage_Clear_Panel_Open();
                            MainPlay_State = State.Stage_Clear;
                        }
                        else if(NowStage % 20 == 9 || NowStage % 20 == 19) {
                            // On a boss stage, the boss's death is the real clear. The base
                            // falling first instead opens the boss warning: it stops the BGM, sets
                            // SoundCheck to 100, plays effect 18 and switches to
                            // State.Boss_Warnning rather than ending the stage.
                            if(BossDieCheck) {
                                BossClearEvent_Check = true;
                                StageClearResult();
                                Play_Stage_Clear_Panel_Open();
                                MainPlay_State = State.Stage_Clear;
                            }
                            else if(BaseDieCheck) {
                                Play_BossOpenEvent_Panel_Open();
                                SoundCheck = 100;
                                SoundBGM_Script._I.Stop();
                                MainPlay_State = State.Boss_Warnning;
                                SoundEFF_Script._I.Play(18);
                            }
                        }
                        else if(NowStage % 20 == 14) {
                            StageClearResult();
                            Play_Stage_Clear_Panel_Open();
                            MainPlay_State = State.Stage_Clear;
                        }
                        else if(BaseDieCheck) {
                            StageClearResult();
                            Play_Stage_Clear_Panel_Open();
                            MainPlay_State = State.Stage_Clear;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Grades the clear from 1 to 5 stars: 1 base star, +1 if Arale's HP is at least 70% of max,
    /// and +3/+2/+1 for a total time within 50%/100%/120% of the stage's par time in StageData
    /// column 20. For example, with par 100 s, a 45 s clear at 80/100 HP gives 1+1+3 = 5, and a 110
    /// s clear at 50/100 HP gives 1+0+1 = 2.
    /// </summary>
    void StageClearResult() {
        StageClearGetStar = 1;
        if(PlayerUnit[Arale].NowHP >= PlayerUnit[Arale].MaxHP * 0.7f) {
            StageClearGetStar += 1;
        }
        
        if(StageClearTime_Total <= _G._I.StageData[NowStage, 20] * 0.5f) {
            StageClearGetStar += 3;
        }
        else if(StageClearTime_Total <= _G._I.StageData[NowStage, 20]) {
            StageClearGetStar += 2;
        }
        else if(StageClearTime_Total <= _G._I.StageData[NowStage, 20] * 1.2f) {
            StageClearGetStar += 1;
        }
        
        // The first-clear flag is kept per mode, group and position. A first clear pays the full
        // reward from StageData column 21 in mode 0 or five times it in mode 1. Repeats pay 10% or
        // 50%, truncated. For example, a reward of 250 repeats for 25 in mode 0 and 125 in mode 1.
        // The amount is added on top of whatever StageClearGetGold already holds.
        if(!_G._I.SaveData[_G._I.Slot_Index].WM_StageGetGoldCheck[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, NowStage / 20, NowStage % 20]) {
            _G._I.SaveData[_G._I.Slot_Index].WM_StageGetGoldCheck[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, NowStage / 20, NowStage % 20] = true;
            if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0) {
                StageClearGetGold += _G._I.StageData[NowStage, 21];
            }
            else {
                StageClearGetGold += _G._I.StageData[NowStage, 21] * 5;
            }
        }
        else {
            if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0) {
                StageClearGetGold += (int)(_G._I.StageData[NowStage, 21] * 0.1f);
            }
            else {
                StageClearGetGold += (int)(_G._I.StageData[NowStage, 21] * 0.5f);
            }
        }
        // The balance is capped at GoldMAX after the addition, but MainMenuScript.AchieveGoldSum
        // still gets the full StageClearGetGold.
        _G._I.SaveData[_G._I.Slot_Index].Char_Gold += StageClearGetGold;
        if(_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= MainMenuScript.GoldMAX) {
            _G._I.SaveData[_G._I.Slot_Index].Char_Gold = MainMenuScript.GoldMAX;
        }
        
        MainMenuScript.AchieveGoldSum(StageClearGetGold);
        
        
        // The number of drop rolls is the smallest of the empty bag slots (value 0), 3 and the
        // star count. For example, 2 empty slots with 4 stars gives 2 rolls, and 5 empty slots
        // with 1 star gives 1. A full bag gives none.
        int ItemGetCheckSum = 0;
        int ItemBagPocketCount = 0;
        for(int i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; i++) {
            if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i] == 0) {
                ItemBagPocketCount ++;
            }
        }
        if(ItemBagPocketCount == 0) {
            ItemGetCheckSum = 0;
        }
        else if(ItemBagPocketCount == 1) {
            ItemGetCheckSum = 1;
        }
        else if(ItemBagPocketCount == 2) {
            if(StageClearGetStar == 1) {
                ItemGetCheckSum = 1;
            }
            else {
                ItemGetCheckSum = 2;
            }
        }
        else {
            if(StageClearGetStar == 1) {
                ItemGetCheckSum = 1;
            }
            else if(StageClearGetStar == 2) {
                ItemGetCheckSum = 2;
            }
            else {
                ItemGetCheckSum = 3;
            }
        }
        
        // Roll i reads three StageData columns: item id at 22+3i, grade at 23+3i and chance at
        // 24+3i. Random.Range(0, 100) returns 0..99, so a chance value c succeeds on c+1 of the
        // 100 outcomes. A failed roll leaves StageClearItemIndex[i] and StageClearItemGrade[i]
        // untouched.
        for(int i = 0; i < ItemGetCheckSum; i++) {
            if(UnityEngine.Random.Range(0, 100) <= _G._I.StageData[NowStage, 24 + i * 3]) {
                StageClearItemIndex[i] = _G._I.StageData[NowStage, 22 + i * 3];
                StageClearItemGrade[i] = _G._I.StageData[NowStage, 23 + i * 3];
                
                // Mode 1 drops are raised by 25 grade steps, here and again in the boss drop
                // below.
                if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 1) {
                    StageClearItemGrade[i] += 25;
                }
                
                // The item goes into the first empty slot. Because the roll count never exceeds
                // the number of empty slots, each successful roll finds one.
                for(int j = 0; j < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; j++) {
                    if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[j] == 0) {
                        _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[j] = StageClearItemIndex[i];
                        _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[j] = StageClearItemGrade[i];
                        break;
                    }
                }
            }
        }
        
        // Main is the group (0..4, as the unlock check below shows) and Sub is the position 0..19,
        // the same value as NowStage % 20.
        int Main = NowStage / 20;
        int Sub = NowStage - (Main * 20);
        // Only an improvement on the stored best is paid out. For example, an old best of 2 and a
        // new grade of 4 add 2 to Char_Star, which is capped at 99999, and 2 to the star
        // achievement. The best is written last, because both payouts read the old value.
        if(_G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[
            _G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, Main, Sub] < StageClearGetStar) {
            _G._I.SaveData[_G._I.Slot_Index].Char_Star += StageClearGetStar - _G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[
                _G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, Main, Sub];
            if(_G._I.SaveData[_G._I.Slot_Index].Char_Star >= 99999) {
                _G._I.SaveData[_G._I.Slot_Index].Char_Star = 99999;
            }
            MainMenuScript.AchieveStarSum(StageClearGetStar - _G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[
                _G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, Main, Sub]);
            
            _G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[
                _G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, Main, Sub] = StageClearGetStar;
        }
        
        // Clearing a position below 19 opens the next stage in the same group. Clearing position
        // 19 opens the next group and its first stage, except in group 4, where nothing further
        // opens.
        if(Sub < 19) {
            _G._I.SaveData[_G._I.Slot_Index].WM_StageOpen[
                _G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, Main, Sub + 1] = true;
        }
        else {
            if(Main < 4) {
                _G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, Main + 1] = true;
                _G._I.SaveData[_G._I.Slot_Index].WM_StageOpen[
                    _G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, Main + 1, 0] = true;
            }
        }
        // LastClearStage packs the mode into the hundreds: the stage number plus 1, plus 100 times
        // the mode. For example, stage 37 in mode 1 stores 138. The value only ever rises.
        if(_G._I.SaveData[_G._I.Slot_Index].LastClearStage < NowStage + 1 +
           (_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check * 100)) {_G._I.SaveData[_G._I.Slot_Index].LastClearStage = 
           NowStage + 1 + (_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check * 100);
        }
        
        MainMenuScript.Police_Unit_Lock_Check();
        
        
        // Boss stages add one extra drop, into the first empty bag slot only; the outer break
        // limits it to that slot. Up to three entries in EnemyBossData row NowStage / 10 (stage 9
        // uses row 0, stage 19 uses row 1) are tried in order, with the item at 15+3j, the grade
        // at 16+3j and the chance at 17+3j. The first roll that passes wins. A full bag or three
        // failed rolls give nothing.
        if(NowStage % 20 == 9 || NowStage % 20 == 19) {
            for(int i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; i++) {
                if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i] == 0) {
                    for(int j = 0; j < 3; j++) {
                        if(UnityEngine.Random.Range(0, 100) <= _G._I.EnemyBossData[NowStage / 10, 17 + j * 3]) {
                            _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i] = _G._I.EnemyBossData[NowStage / 10, 15 + j * 3];
                            _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[i] = _G._I.EnemyBossData[NowStage / 10, 16 + j * 3];
                            
                            if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 1) {
                                _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[i] += 25;
                            }

                            // The boss item is also copied into the first result entry still
                            // marked -1/-1, so it appears alongside the normal drops.
                            for(int k = 0; k < StageClearItemIndex.Length; k++) {
                                if(StageClearItemIndex[k] == -1 &&
                                   StageClearItemGrade[k] == -1) {
                                    StageClearItemIndex[k] = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i];
                                    StageClearItemGrade[k] = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[i];
                                    break;
                                }
                            }
                            
                            break;
                        }
                    }
                    break;
                }
            }
        }
        // 업적
        if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0) {
            // Mode 0 uses achievement ids 0..11 and mode 1 uses 12..23 with the same rules. Under
            // 2 minutes earns the first id, and under 1 minute earns the second; a single fast
            // clear can earn both. Each id is marked 1 so it fires only once.
            if(_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[0] == 0 && StageClearTime_H == 0 && StageClearTime_M < 2) {
                _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[0] = 1;
                _G._I.GoogleShowAchievementsCheck(0);
            }
            if(_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[1] == 0 && StageClearTime_H == 0 && StageClearTime_M < 1) {
                _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[1] = 1;
                _G._I.GoogleShowAchievementsCheck(1);
            }
            
            // Clearing stage 9, 19, ... 99 grants id 2 + i (or 14 + i in mode 1). For example,
            // NowStage 49 matches i = 4.
            for(int i = 0; i < 10; i++) {
                if(_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[2 + i] == 0 && NowStage == (10 + i * 10 - 1)) {
                    _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[2 + i] = 1;
                    _G._I.GoogleShowAchievementsCheck(2 + i);
                }
            }
        }
        else {
            if(_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[12] == 0 && StageClearTime_H == 0 && StageClearTime_M < 2) {
                _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[12] = 1;
                _G._I.GoogleShowAchievementsCheck(12);
            }
            if(_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[13] == 0 && StageClearTime_H == 0 && StageClearTime_M < 1) {
                _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[13] = 1;
                _G._I.GoogleShowAchievementsCheck(13);
            }
            
            for(int i = 0; i < 10; i++) {
                if(_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[14 + i] == 0 && NowStage == (10 + i * 10 - 1)) {
                    _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[14 + i] = 1;
                    _G._I.GoogleShowAchievementsCheck(14 + i);
                }
            }
        }
        
        
        // This save comes after every change above, so gold, drops, stars, unlocks and
        // achievements are all written together.
        _G._I.FileSave();
        
    }
    /// <summary>
    /// Advances two clocks by frame time: this run's clock and the slot's lifetime play time. When
    /// seconds reach 60 they are reset to 0, not reduced by 60, so the fraction of a second past 60
    /// is lost. This makes H/M/S drift slightly behind StageClearTime_Total, the float that grading
    /// and the endless table actually compare. The run's hours cap at 99 and its total at 9999999
    /// s.
    /// </summary>
    void StageClearTime_Operation() {
        StageClearTime_S += Time.deltaTime;
        if(StageClearTime_S >= 60.0F) {
            StageClearTime_S = 0;
            StageClearTime_M ++;
            if(StageClearTime_M >= 60) {
                StageClearTime_M = 0;
                StageClearTime_H ++;
                if(StageClearTime_H >= 99) {
                    StageClearTime_H = 99;
                }
            }
        }
        StageClearTime_Total += Time.deltaTime;
        if(StageClearTime_Total >= 9999999.0F) {
            StageClearTime_Total = 9999999.0F;
        }

        _G._I.SaveData[_G._I.Slot_Index].PlayTime_S += Time.deltaTime;
        if(_G._I.SaveData[_G._I.Slot_Index].PlayTime_S >= 60.0F) {
            _G._I.SaveData[_G._I.Slot_Index].PlayTime_S = 0;
            _G._I.SaveData[_G._I.Slot_Index].PlayTime_M ++;
            if(_G._I.SaveData[_G._I.Slot_Index].PlayTime_M >= 60) {
                _G._I.SaveData[_G._I.Slot_Index].PlayTime_M = 0;
                _G._I.SaveData[_G._I.Slot_Index].PlayTime_H ++;
                // Lifetime hours cap at 999, separate from the run's 99-hour cap above.
                if(_G._I.SaveData[_G._I.Slot_Index].PlayTime_H >= 999) {
                    _G._I.SaveData[_G._I.Slot_Index].PlayTime_H = 999;
                }
            }
        }
    }
    /// <summary>
    /// Runs only on position 4 of a group. It spawns an icon every 3 s, then slides the active
    /// icons left at 150 units per second into a queue ordered by their current x. The leftmost
    /// icon stops at -120 and each one after it stops 25 units further right (-95, -70, ...).
    /// </summary>
    void RandomModeControlIconMove() {
        if(NowStage % 20 != 4) return;
        
        PRU_IconMakeTime += Time.deltaTime;
        if(PRU_IconMakeTime >= 3.0F) {
            PRU_IconMakeTime = 0;
            RandomModeMakeIcon();
        }
        
        // RIO receives the button indexes, and RIO_X receives their x positions. Inactive buttons
        // get x = 1000 so they sort after every active one and never take a queue place.
        for(int i = 0; i < PRU_Select_Button.Length; i++) {
            RIO[i] = i;
            if(PRU_Select_Button[i].gameObject.activeSelf) {
                RIO_X[i] = PRU_Select_Button[i].transform.localPosition.x;
            }
            else {
                RIO_X[i] = 1000.0F;
            }
        }
        // An exchange sort that moves x values and indexes together, so RIO[i] ends up as the
        // button with the i-th smallest x.
        for(int i = 0; i < PRU_Select_Button.Length - 1; i++) {
            for(int j = i + 1; j < PRU_Select_Button.Length; j++) {
                if(RIO_X[i] > RIO_X[j]) {
                    float TempX = RIO_X[i];
                    RIO_X[i] = RIO_X[j];
                    RIO_X[j] = TempX;

                    int TempIndex = RIO[i];
                    RIO[i] = RIO[j];
                    RIO[j] = TempIndex;
                }
            }
        }
        
        float BasicSpeed = 150.0F;
        for(int i = 0; i < PRU_Select_Button.Length; i++) {
            if(PRU_Select_Button[RIO[i]].gameObject.activeSelf) {
                PRU_Select_Button[RIO[i]].transform.localPosition = new Vector3(
                    PRU_Select_Button[RIO[i]].transform.localPosition.x - 
                    (Time.deltaTime * BasicSpeed),
                    PRU_Select_Button[RIO[i]].transform.localPosition.y,
                    PRU_Select_Button[RIO[i]].transform.localPosition.z);
                // i is the queue rank, not the button index. The stopping point therefore follows
                // the button's place in line, and a newly spawned icon from the right settles
                // behind those already queued.
                if(PRU_Select_Button[RIO[i]].transform.localPosition.x <= -120 + (i * 25)) {
                    PRU_Select_Button[RIO[i]].transform.localPosition = new Vector3(
                        -120 + (i * 25),
                        PRU_Select_Button[RIO[i]].transform.localPosition.y,
                        PRU_Select_Button[RIO[i]].transform.localPosition.z);
                }
            }
        }
    }
    /// <summary>
    /// Activates the first inactive button and does nothing if all are active. The content is a
    /// weighted pick from RandomStageData row NowStage / 20, read as seven (id, weight) pairs at
    /// columns 2j and 2j+1. A 0..99 roll selects the first pair whose running weight sum reaches
    /// it. For example, weights 40, 30, 20, ... with a roll of 55 reach 70 at j = 1.
    /// </summary>
    void RandomModeMakeIcon() {
        for(int i = 0; i < PRU_Select_Button.Length; i++) {
            if(!PRU_Select_Button[i].gameObject.activeSelf) {
                PRU_Select_Button[i].gameObject.SetActive(true);
                int Sum = 0;
                int DataSum = UnityEngine.Random.Range(0, 100);
                for(int j = 0; j < 7; j++) {
                    Sum += _G._I.RandomStageData[NowStage / 20, 1 + (j * 2)];
                    if(DataSum <= Sum) {
                        // Pairs 0..3 are units, shown with PRU_UnitIcon_Img, and pairs 4..6 are
                        // skills, shown with Skill_Img. In both cases the stored index is the
                        // table id minus 1, which is also the animation played.
                        if(j < 4) {
                            PRU_UnitIcon_Img[i].renderer.enabled = true;
                            Skill_Img[i].renderer.enabled = false;
                            
                            PRU_IconUnit_Check[i] = true;
                            PRU_IconUnit_Index[i] = _G._I.RandomStageData[NowStage / 20, 0 + (j * 2)] - 1;
                            
                            PRU_UnitIcon_Img[i].PlayAnim(
                                PRU_IconUnit_Index[i]);
                        }
                        else {
                            PRU_UnitIcon_Img[i].renderer.enabled = false;
                            Skill_Img[i].renderer.enabled = true;
                            
                            PRU_IconUnit_Check[i] = false;
                            PRU_IconUnit_Index[i] = _G._I.RandomStageData[NowStage / 20, 0 + (j * 2)] - 1;
                            
                            Skill_Img[i].PlayAnim(
                                PRU_IconUnit_Index[i]);
                        }
                        break;
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Counts down the random-mode HP pool by each amount reported. The pool is clamped at 0, and
    /// PlayEndCheck(3) is called once it is used up. The call is ignored outside position 4 of a
    /// group.
    /// </summary>
    public void RandomClearCheck(int HP_Result) {
        if(NowStage % 20 != 4) return;
        RandomMode_HPSum -= HP_Result;
        
        if(RandomMode_HPSum <= 0) {
            RandomMode_HPSum = 0;
            PlayEndCheck(3);
        }
    }
    /// <summary>
    /// Drains the current endless wave's HP pool. Column 16 of EndlessStageData for the current row
    /// is 0 for a normal wave; otherwise it is a boss number, with BossUnitIndex read at that
    /// number minus 1. A normal wave advances as soon as the pool is empty. A boss wave first
    /// spawns the boss and advances only on a later call after Endless_Wave_BossState has become 2.
    /// </summary>
    public void Endless_ClearCheck(int HP_Result) {
        if(!Endless_Stage_Check) return;
        Endless_Wave_HPSum -= HP_Result;
        
        if(Endless_Wave_HPSum <= 0) {
            Endless_Wave_HPSum = 0;
            if(_G._I.EndlessStageData[Endless_Wave_Count, 16] == 0) {
                // Wave rows cycle through 0..99 while fewer than 200 waves are cleared, then stay
                // on row 99. For example, clearing wave 100 (total 99 becoming 100) wraps the row
                // from 99 to 0.
                Endless_Wave_TotalCount ++;
                if(Endless_Wave_TotalCount < 200) {
                    Endless_Wave_Count ++;
                    if(Endless_Wave_Count >= 100) {
                        Endless_Wave_Count = 0;
                    }
                }
                else {
                    Endless_Wave_Count = 99;
                }
                
                // Resetting Endless_State to 0 makes Endless_Operation show the wave banner for
                // the next wave.
                Endless_State = 0;
                
                // From 100 cleared waves on, each wave's HP pool is double its table value. With
                // the cycling rows above, this makes the second pass through the table harder than
                // the first.
                if(Endless_Wave_TotalCount < 100) {
                    Endless_Wave_HPSum = _G._I.EndlessStageData[Endless_Wave_Count, 0];
                }
                else {
                    Endless_Wave_HPSum = _G._I.EndlessStageData[Endless_Wave_Count, 0] * 2;
                }
                
                WarningPointCheck[0] = true;
                WarningPointCheck[1] = true;
            }
            else {
                // State 0 becomes 1 when the boss spawns. Each living player unit is knocked back
                // once through KnockBack_BossSetting(1.0F, 150.0F), using PlayerUnit_MaxCount as
                // the bound. While the state is 1, further calls change nothing.
                if(Endless_Wave_BossState == 0) {
                    Endless_Wave_BossState = 1;
                    Enemy_Unit_Make(BossUnitIndex[
                        _G._I.EndlessStageData[Endless_Wave_Count, 16] - 1]);
                    for(int i = 0; i < PlayerUnit_MaxCount; i++) {
                        if(PlayerUnit[i] != null) {
                            if(PlayerUnit[i].NowHP > 0) {
                                PlayerUnit[i].KnockBack_BossSetting(1.0F, 150.0F);
                            }
                        }
                    }
                }
                else if(Endless_Wave_BossState == 2) {
                    Endless_Wave_BossState = 0;
                    
                    Endless_Wave_TotalCount ++;
                    if(Endless_Wave_TotalCount < 200) {
                        Endless_Wave_Count ++;
                        if(Endless_Wave_Count >= 100) {
                            Endless_Wave_Count = 0;
                        }
                    }
                    else {
                        Endless_Wave_Count = 99;
                    }
                    
                    Endless_State = 0;
                    
                    if(Endless_Wave_TotalCount < 100) {
                        Endless_Wave_HPSum = _G._I.EndlessStageData[Endless_Wave_Count, 0];
                    }
                    else {
                        Endless_Wave_HPSum = _G._I.EndlessStageData[Endless_Wave_Count, 0] * 2;
                    }
                    
                    WarningPointCheck[0] = true;
                    WarningPointCheck[1] = true;
                }
            }
        }
    }
    /// <summary>
    /// A three-step banner cycle: state 0 opens the wave panel, state 1 waits 1.5 s and dismisses
    /// it, and state 2 stays idle until a wave advance resets the state to 0.
    /// </summary>
    void Endless_Operation() {
        if(!Endless_Stage_Check) return;
        if(Endless_State == 0) {
            Endless_State = 1;
            Play_EndlessWave_Panel_Open();
        }
        else if(Endless_State == 1) {
            Endless_AniCount_0 += Time.deltaTime;
            if(Endless_AniCount_0 >= 1.5F) {
                Endless_State = 2;
                Endless_AniCount_0 = 0;
                Play_EndlessWave_Panel.Dismiss();
            }
        }
    }
    /// <summary>
    /// Places the new unit in the first null slot of PlayerUnit. If every slot is filled, it
    /// returns without creating anything.
    /// </summary>
    void Player_Unit_Make(int Kind) {
        int Index = -1;

        for(int i = 0; i < PlayerUnit.Length; i++) {
            if(PlayerUnit[i] == null) {
                Index = i;
                break;
            }
        }
        
        if(Index == -1) return;
        
        // Each Kind loads its own prefab from Resources, except Kinds 103..107, which share a
        // single prefab. They are told apart only by the Kind passed to CharInit.
        switch(Kind) {
        case 0: // 아라레
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/0_Arale_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 1:
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/1_Pig_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 2: // Porry
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/2_Porry_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 3: // 슈파맨
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/3_Suppaman_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 4: // 미도리
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/4_Midori_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 5: // 쿠츠군첸
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/5_TsukutsunTsun_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 6: // 치비루
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/6_Chibiru_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 7: // 츠루린쵼
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/7_TsururinTsun_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 8: // 츠쿤노텐유자
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/8_Tsuntsunodanoteiyugo_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 9: // 니코짱
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/9_Niko_chan_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 10: // 갓짱
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/10_Gacchan_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 11: // 투보짱
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/11_Turbo_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 12: // 오보카
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/12_Oboccha man_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        case 103:
        case 104:
        case 105:
        case 106:
        case 107:
            ((GameObject)Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/103-107_Senbe_Prefab"))).name = 
                "PlayerUnit_" + Index;
            break;
        }
        // The instance is found again by the name just given it, then placed under 2_Play_Object
        // and initialised. CharInit runs after parenting.
        PlayerUnit[Index] = GameObject.Find("PlayerUnit_" + Index).GetComponent<Unit_Script>();
        PlayerUnit[Index].transform.parent = GameObject.Find("2_Play_Object").transform;
        PlayerUnit[Index].CharInit(Kind);
        // PlayerUnit_MaxCount becomes the highest filled index plus 1, not the number of units.
        // For example, slots 0, 1 and 3 filled give 4. Loops over PlayerUnit therefore still need
        // their null checks.
        for(int i = PlayerUnit.Length - 1; i >= 0; i--) {
            if(PlayerUnit[i] != null) {
                PlayerUnit_MaxCount = i + 1;
                break;
            }
        }
    }
}
