/*
 * These tests cover the options screen, achievements, the gold shop, the free Zemi ad, the police
 * unit shop, and leaving the menu by Close or the back key. Sound and vibration are checked
 * through the audio objects, the eight effect channels and the `Handheld.vibrations` counter.
 * Purchases and option changes are checked again after a restart on the same data folder.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Music counts as playing only when the BGM object has an `AudioSource` and that source is
    /// playing.
    /// </summary>
    static bool MusicPlaying()
    {
        AudioSource music = SoundBGM_Script._I.GetComponent<AudioSource>();
        return music != null && music.isPlaying;
    }

    [Fact]
    public void OptionsChangeAndAreSaved()
    {
        Session s = new Session().NewGame().Do("press 5_MMP_Option_Button");
        Assert.True(MusicPlaying());
        // Each option is toggled once. Turning the background sound off stops the music, and the
        // language button's sprite moves to frame 1.
        s.Do("press 4_OMP_Language_Button", "press 9_OMP_BG_Sound_Button", "press 10_OMP_Eff_Sound_Button",
            "press 11_OMP_Vibration_Button", "press 12_OMP_Control_Button");
        Assert.False(MusicPlaying());
        Assert.Equal(1, GameObject.Find("4_OMP_Language_Button").GetComponentsInChildren<PackedSprite>()[0].CurAnimIndex);
        s.Do("press 15_OMP_Staff_Button");
        Assert.True(s.Active("Option_Staff_Panel"));
        s.Do("press 1_OSP_BG_Button", "press 16_OMP_Help_Button");
        Assert.False(s.Active("Option_Staff_Panel"));
        Assert.True(s.Active("Option_Tutorial_Panel"));
        s.Do("press 1_OTP_Close_Button");
        Assert.False(s.Active("Option_Tutorial_Panel"));

        s.Restart();
        _G g = _G._I;
        // The saved background-sound value of 1 means off: pressing it again gives 0, and the
        // music plays.
        Assert.Equal((0, 1, 1, 1, 0), (g.Option_Language, g.Option_BG_Sound, g.Option_Eff_Sound, g.Option_Vibration, g.Option_Control));
        s.ToSlots().Do("press 0_SP_Slot_Button", "press 0_Start_Button", "wait 0.5", "press 5_MMP_Option_Button", "press 9_OMP_BG_Sound_Button");
        Assert.Equal(0, _G._I.Option_BG_Sound);
        Assert.True(MusicPlaying());
    }

    static bool EffectPlaying()
    {
        // Reports true as soon as any of the eight effect channels is busy.
        for (int channel = 0; channel < 8; channel++) if (SoundEFF_Script._I.IsPlaying(channel)) return true;
        return false;
    }

    [Fact]
    public void EffectSoundsAndVibrationFollowTheOptionsScreen()
    {
        // Vibration and effect sound are both switched off, and 2 seconds pass so that earlier
        // sounds can end. After that, a button press must stay silent.
        Session s = new Session().NewGame().Do("press 5_MMP_Option_Button", "press 11_OMP_Vibration_Button",
            "press 10_OMP_Eff_Sound_Button", "wait 2", "press 5_OMP_Language_Button");
        Assert.False(EffectPlaying());
        s.Do("press 10_OMP_Eff_Sound_Button");
        Assert.True(EffectPlaying());
        int vibrations = Handheld.vibrations;
        // With vibration off, a failed stage adds no vibration.
        s.Do("press 4_MMP_Close_Button").Stage().Do("wait 4");
        s.HeroFalls();
        Assert.True(s.Active("Play_Stage_Fail_Panel"));
        Assert.Equal(vibrations, Handheld.vibrations);

        // A new session has a new folder with default options, so the hero's fall does vibrate.
        s = new Session().Battle().Do("wait 4");
        s.HeroFalls();
        Assert.True(Handheld.vibrations > vibrations);
    }

    [Fact]
    public void AReachedAchievementPaysOnceAndANotReachedOneNothing()
    {
        Session s = new Session().NewGame();
        // An achievement state of 1 means reached. The first press pays 1000 gold and sets the
        // state to 2, and the second press pays nothing. Achievement 4 is still at 0, so its press
        // does nothing.
        _G._I.SaveData[0].AchieveCheck[3] = 1;
        s.Do("press 15_MMP_Achi_Button", "press AMP_ItemList_Button3", "press AMP_ItemList_Button3", "press AMP_ItemList_Button4");
        Assert.Equal(2000, s.Slot.Char_Gold);
        Assert.Equal(new[] { 2, 0 }, new[] { s.Slot.AchieveCheck[3], s.Slot.AchieveCheck[4] });
        s.Restart();
        Assert.Equal((2000, 2), (_G._I.SaveData[0].Char_Gold, _G._I.SaveData[0].AchieveCheck[3]));
    }

    static Session Shop()
    {
        // Opens the gold shop and closes its one tutorial page.
        return new Session().NewGame().Do("press 9_MMP_GoldShop_Button", "press tut_Next_Button");
    }

    [Fact]
    public void GoldAndSkillPointsAreBoughtWithZemiAndSaved()
    {
        // Each item is pressed twice and then confirmed. Gold goes up by 100000 for 100 Zemi, and
        // skill points reach 4 for 30 Zemi, leaving 320.
        Session s = Shop().Do("press 1_SMP_Kind_Button", "press 11_SMP_ItemList_Button", "press 11_SMP_ItemList_Button", "press 2_SBP_OK_Button",
            "press 2_SMP_Kind_Button", "press 12_SMP_ItemList_Button", "press 12_SMP_ItemList_Button", "press 2_SBP_OK_Button");
        Assert.Equal((101000, 4, 450 - 100 - 30), (s.Slot.Char_Gold, s.Slot.Char_SkillPoint, _G._I.Player_ZEMI_Point));
        s.Restart();
        Assert.Equal((101000, 4, 320), (_G._I.SaveData[0].Char_Gold, _G._I.SaveData[0].Char_SkillPoint, _G._I.Player_ZEMI_Point));
    }

    [Fact]
    public void TooLittleZemiShowsTheWarningAndChangesNothing()
    {
        // Item 14 costs more than the 450 Zemi on hand, so the warning opens and nothing is paid.
        Session s = Shop().Do("press 1_SMP_Kind_Button", "press 14_SMP_ItemList_Button", "press 14_SMP_ItemList_Button", "press 2_SBP_OK_Button");
        Assert.True(s.Active("Shop_Buy_Warning_Panel"));
        Assert.Equal((1000, 450), (s.Slot.Char_Gold, _G._I.Player_ZEMI_Point));
    }

    [Fact]
    public void AZemiPackGoesToBillingWhichAnswersUnpaid()
    {
        // Kind 3 sells Zemi packs through billing. Its answer is a failed purchase, so the connect
        // panel stays up and no Zemi or cash result is recorded.
        Session s = Shop().Do("press 3_SMP_Kind_Button", "press 11_SMP_ItemList_Button", "press 11_SMP_ItemList_Button", "press 2_SBP_OK_Button");
        Assert.Contains("purchaseFailedEvent", s.Output.ToString());
        Assert.True(s.Active("Shop_Connect_Panel"));
        Assert.False(InAppManager.instance.runInApp);
        Assert.Equal((450, 0f), (_G._I.Player_ZEMI_Point, _G._I.Player_BuyCash_Result));
    }

    [Fact]
    public void TheFreeZemiAdAddsTwoZemiUpToTheCapAndSaves()
    {
        Session s = new Session().NewGame();
        // The ad stub counts how many ads have been shown. Each free-Zemi ad adds 2 Zemi unless
        // the total is already at 99999.
        int shown = UnityEngine.Advertisements.Advertisement.shown;
        s.Do("press 25_MMP_FreeZemi_Button", "wait 1.5");
        Assert.Equal(shown + 1, UnityEngine.Advertisements.Advertisement.shown);
        Assert.Equal(452, _G._I.Player_ZEMI_Point);
        _G._I.Player_ZEMI_Point = 99999;
        s.Do("press 25_MMP_FreeZemi_Button", "wait 1.5");
        Assert.Equal(99999, _G._I.Player_ZEMI_Point);
        s.Restart();
        Assert.Equal(99999, _G._I.Player_ZEMI_Point);

        // An `AdsMgr` placed in the scene before it loads still leads to the same 2-Zemi reward.
        new Session(scene: () => new GameObject("AdsMgr").AddComponent<AdsMgr>()).NewGame().Do("press 25_MMP_FreeZemi_Button", "wait 1.5");
        Assert.Equal(452, _G._I.Player_ZEMI_Point);
    }

    [Fact]
    public void PoliceBuysAndUpgradesAUnitOrWarnsAndLeadsToTheShop()
    {
        // `Unit_Lock` 100 marks a bought unit. Buying unit 1 and upgrading it to level 2 leaves
        // 400 gold.
        Session s = new Session().NewGame().Do("press 6_MMP_Police_Button", "press tut_Next_Button",
            "press 9_PMP_UnitList_Button", "press 7_1_PMP_Buy_Button", "wait 0.5", "press 7_PMP_Upgrade_Button", "wait 0.5");
        Assert.Equal((100, 2, 400), (s.Slot.Unit_Lock[1], s.Slot.Unit_Level[1], s.Slot.Char_Gold));
        // Unit 2 costs more than 400, so the warning opens. Its OK leads to the shop.
        s.Do("press 10_PMP_UnitList_Button", "press 7_1_PMP_Buy_Button");
        Assert.True(s.Active("Police_Upgrade_Warning_Panel"));
        Assert.Equal((0, 400), (s.Slot.Unit_Lock[2], s.Slot.Char_Gold));
        s.Do("press 2_PUW_OK_Button");
        Assert.True(s.Active("Shop_Main_Panel"));
        s.Restart();
        Assert.Equal((100, 2, 400), (_G._I.SaveData[0].Unit_Lock[1], _G._I.SaveData[0].Unit_Level[1], _G._I.SaveData[0].Char_Gold));
    }

    [Fact]
    public void CloseAndTheBackKeyReturnToTheSlotChoice()
    {
        // Close returns from the main menu to the title's slot choice. After the game is
        // re-entered, the back key does the same.
        Session s = new Session().NewGame().Do("press 4_MMP_Close_Button", "wait 0.5");
        Assert.Equal(_G.State.Title, _G._I.Main_State);
        Assert.True(s.Active("0_SP_Slot_Button"));
        s.Do("press 0_SP_Slot_Button", "press 0_Start_Button", "wait 0.5", "back", "wait 0.5");
        Assert.Equal(_G.State.Title, _G._I.Main_State);
        Assert.True(s.Active("0_SP_Slot_Button"));
    }
}
