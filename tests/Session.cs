using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The game started through the host on a data folder of its own, driven by typed commands.</summary>
public class Session
{
    public readonly string Data;
    public readonly StringWriter Output = new StringWriter();
    public Host Host;

    /// <summary>The scene action places objects in the scene before it loads.</summary>
    public Session(string data = null, Action scene = null)
    {
        Data = data ?? Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
        Host = new Host(Data, Output);
        UnityEngine.Random.Source = new System.Random(1);
        if (scene != null) scene();
        Host.Start();
    }

    /// <summary>A second run of the program on the same data folder.</summary>
    public Session Restart() { return new Session(Data); }

    /// <summary>Runs each command; every one must be understood and done, and nothing may throw.</summary>
    public Session Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.True(Host.Run(command), command + " failed:\n" + Output);
            Assert.True(Player.Exceptions.Count == 0, Output.ToString());
        }
        return this;
    }

    /// <summary>The title's slot choice.</summary>
    public Session ToSlots() { return Do("wait 0.5", "press Logo_Button"); }

    /// <summary>A new game on slot 0, through the opening, to the main menu with its first tutorial closed.</summary>
    public Session NewGame()
    {
        return ToSlots().Do("press 0_SP_Slot_Button", "press 0_Start_Button", "event opening OnStop",
            "press opnningNextButton", "wait 0.5").Tutorials();
    }

    /// <summary>Steps through the tutorial pages that are open.</summary>
    public Session Tutorials()
    {
        for (int i = 0; i < 10 && Active("tut_Next_Button"); i++) Do("press tut_Next_Button");
        Assert.False(Active("tut_Next_Button"));
        return this;
    }

    /// <summary>From a new game, its hero at the level given, to the battle of a stage, opened for it, its tutorial pages closed.</summary>
    public Session Battle(int stage = 0, int mode = 0, int level = 1) { return NewGame().Stage(stage, mode, level); }

    /// <summary>From the main menu to the battle of a stage, as Battle.</summary>
    public Session Stage(int stage = 0, int mode = 0, int level = 1)
    {
        _G._I.SaveData[0].Char_Level = level;
        _G._I.SaveData[0].WM_Mode_Check = mode;
        _G._I.SaveData[0].WM_Open[mode, stage / 20] = true;
        _G._I.SaveData[0].WM_StageOpen[mode, stage / 20, stage % 20] = true;
        return Do("press 8_MMP_WorldMap_Button").Tutorials().Do("press " + (stage / 20 + 2) + "_WMP_Stage_Button").Tutorials()
            .Do("press " + (stage % 20 + 2) + "_WMS_Stage_Button", "wait 0.5").Tutorials();
    }

    public Main_Play_Script Play { get { return GameObject.Find("0_Script").GetComponent<Main_Play_Script>(); } }
    public Unit_Script Hero { get { return Play.PlayerUnit[0]; } }

    /// <summary>The enemy base, left with 1 HP, falls to the hero walked to the field's right edge.</summary>
    public Session TakeBase()
    {
        Play.EnemyUnit[0].NowHP = 1;
        return Do("hold 51_PUP_Right_Button 10", "wait 5");
    }

    /// <summary>The hero, left with 1 HP and no more to heal to, falls to the enemies.</summary>
    public Session HeroFalls()
    {
        Hero.NowHP = Hero.MaxHP = 1;
        return Do("wait 40");
    }

    public bool Shown(string name) { return GameObject.Find(name).GetComponent<Renderer>().enabled; }

    public bool Active(string name) { return GameObject.Find(name) != null; }
    public string Text(string name) { return GameObject.Find(name).GetComponent<SpriteText>().Text; }
    public _G.Save_Data Slot { get { return _G._I.SaveData[_G._I.Slot_Index]; } }
}
