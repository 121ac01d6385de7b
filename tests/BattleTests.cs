/*
 * Exercises battle play end to end: each test builds a Session, drives it with scripted presses,
 * holds and waits passed to Do, and checks state read from the session's Play, Hero and Slot and
 * from _G._I. BattleTests covers the ready countdown, hero movement under each control setting,
 * summoning and skills, cannon damage, the enemy kinds, the burning and time-stop specials and
 * pausing. BattleResultTests covers what a stage's end grants and saves. Saving is checked by
 * building a second Session from the first one's Data and reading the same values back.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class BattleTests
{
    [Fact]
    public void TheReadyCountdownRunsThenEnemiesCome()
    {
        Session s = new Session().NewGame().Do("press 8_MMP_WorldMap_Button").Tutorials().Do("press 2_WMP_Stage_Button").Tutorials()
            .Do("press 2_WMS_Stage_Button", "wait 0.5");
        Assert.Equal(_G.State.PlayGame, _G._I.Main_State);
        Assert.True(s.Active("11_Tutorial"));
        s.Tutorials();
        // At least four entries of TutorialCheck must be true once the tutorials are run.
        Assert.True(_G._I.TutorialCheck.Count(t => t) >= 4);
        Assert.True(s.Shown("90_PUP_Ready_Img"));
        // Slot 0 holds the enemy base, so slot 1 is the first enemy unit; it stays empty until the
        // countdown is over.
        Assert.Null(s.Play.EnemyUnit[1]);
        s.Do("wait 12");
        Assert.False(s.Shown("90_PUP_Ready_Img"));
        Assert.NotNull(s.Play.EnemyUnit[1]);
    }

    [Fact]
    public void TheHeroMovesWithTheControlsOfItsSettingWithinTheField()
    {
        Session s = new Session().Battle().Do("wait 4");
        _G._I.Option_Control = 0;
        float start = s.Hero.transform.position.x;
        // With control setting 0 the side buttons move the hero and the screen buttons do not;
        // setting 1 reverses this, as the next holds check.
        s.Do("hold 51_PUP_Right_Button 1");
        Assert.True(s.Hero.transform.position.x > start + 30);
        start = s.Hero.transform.position.x;
        s.Do("hold 3_PUP_ScreenRight_Button 1");
        Assert.Equal(start, s.Hero.transform.position.x);
        _G._I.Option_Control = 1;
        s.Do("hold 51_PUP_Right_Button 1");
        Assert.Equal(start, s.Hero.transform.position.x);
        s.Do("hold 2_PUP_ScreenLeft_Button 1");
        Assert.True(s.Hero.transform.position.x < start - 30);
        _G._I.Option_Control = 2;
        s.Do("hold 50_PUP_Left_Button 10");
        // Ten seconds of holding left carries the hero past the field's edge, and the position
        // stops at exactly -280.
        Assert.Equal(-280f, s.Hero.transform.position.x);
    }

    [Fact]
    public void SummoningPaysPointsAndStartsTheCoolTimeAndASkillPaysSpellPoints()
    {
        Session s = new Session().Battle().Do("wait 10");
        float points = s.Play.Summon_Point;
        Assert.True(points >= 60);
        s.Do("press 20_PUP_Unit_Button");
        Assert.NotNull(s.Play.PlayerUnit[1]);
        // A summon costs 30 points; the last argument is a precision of 0 decimal places, so for
        // example 64.2 before and 34.4 after passes.
        Assert.Equal(points - 30, s.Play.Summon_Point, 0);
        Assert.True(s.Shown("UnitCoolTime_Img"));
        // While the cool time runs, neither the same button nor the next one adds a unit, so slot
        // 2 stays empty.
        s.Do("press 20_PUP_Unit_Button", "press 21_PUP_Unit_Button");
        Assert.Null(s.Play.PlayerUnit[2]);

        string before = s.Text("10_PUP_SpellPoint_Text");
        s.Do("press 40_PUP_Skill_Button");
        // The spell point counter is read as shown text and must fall by exactly 30.
        Assert.Equal(int.Parse(before) - 30, int.Parse(s.Text("10_PUP_SpellPoint_Text")));
        Assert.True(s.Hero.AraleSkillCheck);
    }

    /// <summary>Shells land on the even frames, each frame lasting several updates; the base stands where the first lands.</summary>
    [Fact]
    public void EachCannonShellHitsOnce()
    {
        Session s = new Session().NewGame();
        s.Slot.Arale_Skill_Slot[0] = 10;
        s.Stage().Do("wait 4", "hold 51_PUP_Right_Button 10");
        Unit_Script enemyBase = s.Play.EnemyUnit[0];
        int hp = enemyBase.NowHP;
        s.Do("press 40_PUP_Skill_Button", "wait 1");
        // The expected drop is one eighth of the skill's base damage plus its per-grade damage
        // times the slot's grade; a shell hitting the base more than once would lower NowHP by a
        // multiple of this.
        Assert.Equal(hp - (_G._I.SkillData[9, 0] + _G._I.SkillData[9, 1] * s.Slot.Arale_Skill_Grade_Slot[0]) / 8, enemyBase.NowHP);
    }

    [Fact]
    public void ASummonedUnitWalksUpToTheEnemyBaseAndHitsIt()
    {
        Session s = new Session().Battle();
        s.Slot.Unit_Level[0] = 50;
        Unit_Script enemyBase = s.Play.EnemyUnit[0];
        s.Do("wait 10", "press 20_PUP_Unit_Button");
        float x = s.Hero.transform.position.x;
        s.Do("wait 50");
        Assert.True(enemyBase.NowHP < enemyBase.MaxHP);
        // The hero's x is unchanged, so the damage comes from the summoned unit, not from the hero
        // walking to the base.
        Assert.Equal(x, s.Hero.transform.position.x);
    }

    /// <summary>Every enemy kind that EnemyData holds comes in the stages; each is told by its HP, which differs row by row.</summary>
    [Fact]
    public void EveryEnemyKindTakesTheFieldAndFights()
    {
        HashSet<int> seen = new HashSet<int>();
        for (int stage = 0; stage < 100; stage++)
        {
            if (stage % 20 == 4 || stage % 20 == 14) continue;
            // A stage is skipped once every enemy kind it lists is already seen; a kind k in
            // columns 9 to 17 names EnemyData row k-1, and 0 means none, so k = 3 is looked up by
            // the HP in row 2, column 2.
            if (new[] { 9, 11, 13, 15, 17 }.Select(c => _G._I.StageData[stage, c]).Where(k => k > 0).All(k => seen.Contains(_G._I.EnemyData[k - 1, 2]))) continue;
            // The base at half HP calls in every kind of the stage; the hero goes to meet them.
            Session s = new Session().Battle(stage, 0, 150).Do("wait 4");
            s.Play.EnemyUnit[0].NowHP = s.Play.EnemyUnit[0].MaxHP / 2;
            s.Do("hold 51_PUP_Right_Button 3");
            bool fought = false;
            // Over 15 one-second waits, every enemy beyond the base adds its MaxHP to seen, and
            // fought becomes true once any of them has lost HP.
            for (int t = 0; t < 15; t++)
            {
                s.Do("wait 1");
                foreach (Unit_Script u in s.Play.EnemyUnit.Skip(1).Where(u => u != null))
                {
                    seen.Add(u.MaxHP);
                    fought |= u.NowHP < u.MaxHP;
                }
            }
            Assert.True(fought, "stage " + stage);
        }
        // seen is a set, so the sorted lists match only if every one of the 80 rows was met and no
        // other HP value turned up.
        Assert.Equal(Enumerable.Range(0, 80).Select(row => _G._I.EnemyData[row, 2]).OrderBy(hp => hp), seen.OrderBy(hp => hp));
    }

    [Fact]
    public void TheBurningSpecialNeedsAFullGaugeAndTheTimeStopItsAbility()
    {
        Session s = new Session().Battle().Do("wait 4", "press 13_PUP_Arale_Burning_Button");
        // With an empty gauge the burning button leaves Main_Operation false; a full gauge of 100
        // is spent down to 0.
        Assert.False(_G._I.Main_Operation);
        s.Play.BurningGauge = 100;
        s.Do("press 13_PUP_Arale_Burning_Button");
        Assert.Equal(0, s.Play.BurningGauge);
        s.Do("wait 3");

        s.Do("press 12_PUP_Arale_Stop_Button");
        Assert.False(s.Play.Stop_Effect_Check);
        // The time stop only works once ability grade 26 in the bag is above 0, and the effect
        // ends within six seconds.
        _G._I.SaveData[0].Arale_Ability_Grade_Bag[26] = 1;
        s.Do("press 12_PUP_Arale_Stop_Button");
        Assert.True(s.Play.Stop_Effect_Check);
        s.Do("wait 6");
        Assert.False(s.Play.Stop_Effect_Check);

        s.Play.BurningGauge = 200;
        s.Do("press 13_PUP_Arale_Burning_Button", "wait 1");
        // Even with a gauge of 200, exactly one AudioSource plays the clip named "59", so the
        // sound is not started twice.
        Assert.Equal(1, SoundEFF_Script._I.GetComponentsInChildren<AudioSource>().Count(a => a.isPlaying && a.clip.name == "59"));
    }

    [Fact]
    public void PauseStopsThePlayResumeGoesOnAndExitLeadsToTheStageMap()
    {
        Session s = new Session().Battle().Do("wait 12", "press 60_PUP_Pause_Button");
        Assert.True(s.Active("Pause_Panel"));
        float x = s.Play.EnemyUnit[1].transform.position.x;
        s.Do("wait 2");
        // While paused the first enemy's x stays fixed over two seconds; after Resume it changes
        // within one.
        Assert.Equal(x, s.Play.EnemyUnit[1].transform.position.x);
        s.Do("press 3_PAP_Resume_Button", "wait 1");
        Assert.NotEqual(x, s.Play.EnemyUnit[1].transform.position.x);
        s.Do("press 60_PUP_Pause_Button", "press 2_PAP_EXIT_Button", "wait 1");
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        Assert.True(s.Active("WorldMap_Stage_Panel"));
    }
}

public class BattleResultTests
{
    [Fact]
    public void KilledEnemiesGiveGoldAndExpAndALevelUpIsSaved()
    {
        Session s = new Session().Battle();
        // With Char_EXP at 99, the kills in 40 seconds bring level 2 and one skill point, and a
        // Session reloaded from Data still reads level 2.
        _G._I.SaveData[0].Char_EXP = 99;
        s.Do("wait 40");
        Assert.True(s.Play.StageClearGetGold > 0);
        Assert.Equal(2, s.Slot.Char_Level);
        Assert.Equal(1, s.Slot.Char_SkillPoint);
        Assert.Equal(2, new Session(s.Data).Slot.Char_Level);
    }

    [Fact]
    public void TheEnemyBaseFallingClearsTheStageWithItsRewardsAndSaves()
    {
        Session s = new Session().Battle().Do("wait 4").TakeBase();
        Assert.True(s.Active("Play_Stage_Clear_Panel"));
        _G.Save_Data slot = s.Slot;
        Assert.True(slot.WM_ClearStar[0, 0, 0] > 0);
        Assert.True(slot.WM_StageOpen[0, 0, 1] && slot.WM_StageGetGoldCheck[0, 0, 0]);
        Assert.Equal(1, slot.LastClearStage);
        // The slot's gold must reach at least the starting 1000 plus the stage's reward in
        // StageData column 21.
        Assert.True(slot.Char_Gold >= 1000 + _G._I.StageData[0, 21]);
        Assert.Contains("achievement achievement_0 100", Social.Reports);
        s.Do("wait 2", "press 11_PSC_Next_Button", "wait 1");
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        Assert.True(s.Active("WorldMap_Stage_Panel"));
        _G.Save_Data read = new Session(s.Data).Slot;
        // The reloaded slot must match the gold, LastClearStage of 1 and opened next stage of the
        // slot shown after the clear.
        Assert.Equal((slot.Char_Gold, 1, true), (read.Char_Gold, read.LastClearStage, read.WM_StageOpen[0, 0, 1]));
    }

    static Session Failed()
    {
        Session s = new Session().Battle().Do("wait 4");
        // A known 77 gold earned before the fall makes the credited total exact: 1000 + 77 = 1077.
        s.Play.StageClearGetGold = 77;
        s.HeroFalls();
        Assert.True(s.Active("Play_Stage_Fail_Panel"));
        return s;
    }

    [Fact]
    public void TheHeroDyingFailsTheStageAndCreditsTheGoldSoFar()
    {
        Session s = Failed();
        Assert.Equal(1077, s.Slot.Char_Gold);
        Assert.Equal(1077, new Session(s.Data).Slot.Char_Gold);
    }

    [Fact]
    public void AfterAFailRetryStartsTheStageAgainAndExitLeadsToTheMap()
    {
        Session s = Failed().Do("press 6_PSF_Retry_Button", "wait 1");
        Assert.False(s.Active("Play_Stage_Fail_Panel"));
        Assert.Equal(_G.State.PlayGame, _G._I.Main_State);
        Assert.True(s.Hero.NowHP > 1);
        s.HeroFalls().Do("press 7_PSF_Exit_Button", "wait 1");
        Assert.True(s.Active("WorldMap_Stage_Panel"));
    }

    [Fact]
    public void TheFailAdAddsTwoZemiAndSaves()
    {
        Session s = Failed().Do("press 8_PSF_Fee_Button", "wait 1");
        // The finished ad raises ZEMI from 450 to 452, and a Session reloaded from Data reads 452
        // again.
        Assert.Equal(452, _G._I.Player_ZEMI_Point);
        new Session(s.Data);
        Assert.Equal(452, _G._I.Player_ZEMI_Point);

        // A skipped ad grants nothing, leaving 450; the finally block restores the finished result
        // for later tests.
        Advertisement.result = ShowResult.Skipped;
        try { Failed().Do("press 8_PSF_Fee_Button", "wait 1"); }
        finally { Advertisement.result = ShowResult.Finished; }
        Assert.Equal(450, _G._I.Player_ZEMI_Point);
    }
}
