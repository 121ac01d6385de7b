using System.Linq;
using UnityEngine;
using Xunit;

public class StageKindTests
{
    [Fact]
    public void ARandomStageOffersIconsToPickAndClearsWhenItsPoolIsEmpty()
    {
        Session s = new Session().Battle(4, 0, 150).Do("wait 8");
        string name = Enumerable.Range(2, 9).Select(i => i + "_PRU_Select_Button").First(n => s.Active(n));
        s.Do("press " + name);
        Assert.False(s.Active(name));
        Assert.True(s.Play.PlayerUnit[1] != null || s.Hero.AraleSkillCheck);
        s.Do("wait 120");
        Assert.True(s.Active("Play_Stage_Clear_Panel"));
        Assert.Equal(5, s.Slot.LastClearStage);
    }

    [Fact]
    public void ABossStageWarnsWhenTheBaseFallsThenItsBossClearsTheStage()
    {
        Session s = new Session().Battle(9, 0, 150).Do("wait 4");
        s.Play.EnemyUnit[0].NowHP = 1;
        s.Do("hold 51_PUP_Right_Button 10", "wait 8");
        Assert.True(s.Active("Play_BossOpenEvent_Panel"));
        s.Do("event boss_warning OnEnd", "wait 2");
        Unit_Script boss = s.Play.EnemyUnit.First(u => u != null && u.BossCheck);
        boss.NowHP = 1;
        for (int i = 0; i < 30 && !s.Active("Play_Stage_Clear_Panel"); i++)
            s.Do(boss != null && boss.transform.position.x > s.Hero.transform.position.x + 30 ? "hold 51_PUP_Right_Button 0.3" : "wait 1");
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
        Session s = new Session().Battle(14, 0, 150).Do("wait 4");
        Unit_Script escort = s.Play.PlayerUnit[1];
        Assert.True(escort.NowHP > 0);
        for (int i = 0; i < 400 && !s.Active("Play_Stage_Clear_Panel"); i++)
            s.Do("press 20_PUP_Unit_Button", escort && s.Hero.transform.position.x < escort.transform.position.x - 10 ? "hold 51_PUP_Right_Button 0.1" : "wait 0.5");
        Assert.True(s.Active("Play_Stage_Clear_Panel"));

        s = new Session().Battle(14, 0, 150).Do("wait 4");
        s.Play.PlayerUnit[1].NowHP = 1;
        s.Do("wait 60");
        Assert.True(s.Active("Play_Stage_Fail_Panel"));
    }
}
