/*
 * Plays whole stages with a level-150 hero to check the random, boss and escort stage kinds, and
 * then hard, endless and last-stage play. The tests steer the battle by writing HP and wave fields
 * on the play script and its units, and by holding the right button. Clearing stage index N is
 * expected to set `LastClearStage` to N+1, with hard-mode stages counted from 100.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageKindTests
{
    [Fact]
    public void ARandomStageOffersIconsToPickAndClearsWhenItsPoolIsEmpty()
    {
        // Stage 4 is a random stage, and 8 seconds give its pick icons time to appear.
        Session s = new Session().Battle(4, 0, 150).Do("wait 8");
        // Finds the first active select button among buttons 2 to 10.
        string name = Enumerable.Range(2, 9).Select(i => i + "_PRU_Select_Button").First(n => s.Active(n));
        s.Do("press " + name);
        Assert.False(s.Active(name));
        // A pick either adds a unit at player index 1 or sets the hero's skill flag.
        Assert.True(s.Play.PlayerUnit[1] != null || s.Hero.AraleSkillCheck);
        s.Do("wait 120");
        Assert.True(s.Active("Play_Stage_Clear_Panel"));
        Assert.Equal(5, s.Slot.LastClearStage);
    }

    [Fact]
    public void ABossStageWarnsWhenTheBaseFallsThenItsBossFallsToTheStandingHero()
    {
        // Stage 9 is a boss stage. Taking the base raises the boss warning.
        Session s = new Session().Battle(9, 0, 150).Do("wait 4").TakeBase();
        Assert.True(s.Active("Play_BossOpenEvent_Panel"));
        // The warning's end event brings in the boss.
        s.Do("event boss_warning OnEnd", "wait 2");
        Unit_Script boss = s.Play.EnemyUnit.First(u => u != null && u.BossCheck);
        float x = s.Hero.transform.position.x;
        s.Do("wait 30");
        Assert.True(boss.NowHP <= 0, "the boss that reaches the standing hero is within its reach");
        // The hero's x position is unchanged, so the boss walked to the standing hero.
        Assert.Equal(x, s.Hero.transform.position.x);
        Assert.True(s.Active("Play_Stage_Clear_Panel"));
        s.Do("wait 2", "press 11_PSC_Next_Button", "wait 1");
        Assert.True(s.Active("Play_BossClearEvent_Panel"));
        s.Do("wait 6");
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        Assert.True(s.Active("WorldMap_Stage_Panel"));
        Assert.Equal(10, s.Slot.LastClearStage);
    }

    [Fact]
    public void AnEscortStageClearsWhenTheEscortReachesItsLineAndFailsWhenItDies()
    {
        // On stage 14 the escort is player unit 1.
        Session s = new Session().Battle(14, 0, 150).Do("wait 4");
        Unit_Script escort = s.Play.PlayerUnit[1];
        Assert.True(escort.NowHP > 0);
        // Each round presses the unit button. The hero walks right only while it is behind a
        // still-living escort, and otherwise waits, for at most 400 rounds.
        for (int i = 0; i < 400 && !s.Active("Play_Stage_Clear_Panel"); i++)
            s.Do("press 20_PUP_Unit_Button", escort && s.Hero.transform.position.x < escort.transform.position.x ? "hold 51_PUP_Right_Button 0.1" : "wait 0.5");
        Assert.True(s.Active("Play_Stage_Clear_Panel"));

        s = new Session().Battle(14, 0, 150).Do("wait 4");
        // An escort left with 1 HP dies within 60 seconds and fails the stage.
        s.Play.PlayerUnit[1].NowHP = 1;
        s.Do("wait 60");
        Assert.True(s.Active("Play_Stage_Fail_Panel"));
    }
}

public class ModeTests
{
    [Fact]
    public void HardModeQuadruplesKillGoldAndClearsWithItsOwnRules()
    {
        // Mode 1 is hard mode, and 40 seconds of fighting build up kill gold.
        Session s = new Session().Battle(0, 1, 150).Do("wait 40");
        Assert.True(s.Play.StageClearGetGold > 0);
        Assert.Equal(0, s.Play.StageClearGetGold % 4);
        int killGold = s.Play.StageClearGetGold;
        s.TakeBase();
        Assert.True(s.Active("Play_Stage_Clear_Panel"));
        _G.Save_Data slot = s.Slot;
        // Clear pay is at least five times stage 0's column-21 reward plus the kill gold.
        Assert.True(slot.Char_Gold >= 1000 + 5 * _G._I.StageData[0, 21] + killGold);
        // Clearing hard stage 0 records 101 and opens stage 1 in hard mode only. Any chips won
        // have a grade above 25.
        Assert.Equal(101, slot.LastClearStage);
        Assert.True(slot.WM_StageOpen[1, 0, 1] && !slot.WM_StageOpen[0, 0, 1]);
        Assert.All(slot.Arale_Chipset_Grade_Bag.Where(g => g > 0), g => Assert.True(g > 25));
    }

    static Session Endless()
    {
        Session s = new Session().NewGame();
        // The endless run opens only after stage 10 has been cleared.
        _G._I.SaveData[0].LastClearStage = 10;
        return s.Do("press 8_MMP_WorldMap_Button").Tutorials().Do("press 7_WMP_Stage_Button", "press 3_WEP_Start_Button", "wait 0.5").Tutorials();
    }

    [Fact]
    public void AnEndlessRunEndsWithTheHerosDeathAndKeepsTheBestWaves()
    {
        Session s = Endless().Do("wait 4");
        Assert.True(s.Play.Endless_Stage_Check);
        // With a stored record of 5, a run that ends at wave 1 leaves index 0 at 5 and writes 1 at
        // index 1. The record 5 is reported as the score.
        _G._I.SaveData[0].EndlessWaveCount[0] = 5;
        s.HeroFalls();
        Assert.True(s.Active("Play_EndlessClear_Panel"));
        Assert.Equal(new[] { 5, 1, 0 }, s.Slot.EndlessWaveCount);
        Assert.Contains("score endless_wave 5", Social.Reports);
        Assert.Equal(new[] { 5, 1, 0 }, new Session(s.Data).Slot.EndlessWaveCount);
    }

    [Fact]
    public void PastTheTwoHundredthWaveEnemiesStillComeAtADelay()
    {
        Session s = Endless();
        // Starting from wave 210, 7 seconds must bring between 2 and 20 enemies.
        s.Play.Endless_Wave_TotalCount = 210;
        s.Do("wait 7");
        Assert.InRange(s.Play.EnemyUnit.Count(u => u != null), 2, 20);
    }

    [Fact]
    public void TheEndlessAdRetryStartsAgainAndExitLeadsToTheWorldMap()
    {
        Session s = Endless().Do("wait 4");
        // Retry starts a new run with the hero's HP restored. A second death with Exit returns to
        // the world map.
        s.HeroFalls().Do("press 11_PEC_Retry_Button", "wait 1");
        Assert.False(s.Active("Play_EndlessClear_Panel"));
        Assert.True(s.Play.Endless_Stage_Check && s.Hero.NowHP > 1);
        s.HeroFalls().Do("press 12_PEC_Exit_Button", "wait 1");
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        Assert.True(s.Active("WorldMap_Panel"));
    }

    [Fact]
    public void TheLastStageEndsWithTheEndingThenTheWorldMap()
    {
        // Stage 99 is the last stage. Its boss is left with 1 HP, and the hero walks right only
        // while the boss is more than 30 units ahead.
        Session s = new Session().Battle(99, 0, 150).Do("wait 4").TakeBase().Do("event boss_warning OnEnd", "wait 2");
        Unit_Script boss = s.Play.EnemyUnit.First(u => u != null && u.BossCheck);
        boss.NowHP = 1;
        for (int i = 0; i < 30 && !s.Active("Play_Stage_Clear_Panel"); i++)
            s.Do(boss != null && boss.transform.position.x > s.Hero.transform.position.x + 30 ? "hold 51_PUP_Right_Button 0.3" : "wait 1");
        s.Do("wait 2", "press 11_PSC_Next_Button", "wait 6");
        Assert.True(s.Active("Ending_Panel"));
        // The ending panel opens with its first frame shown, and it closes to the world map with
        // stage 100 recorded.
        Assert.True(GameObject.Find("ending_01_0").GetComponent<SpriteRenderer>().enabled);
        s.Do("event scene_normal OnEnd", "press endingNextButton", "wait 1");
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        Assert.True(s.Active("WorldMap_Panel"));
        Assert.Equal(100, s.Slot.LastClearStage);
    }
}
