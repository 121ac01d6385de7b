/*
 * These tests drive the main menu's item shop, equipment, upgrade and map screens through typed
 * Session commands. They check the active save slot and the global `_G._I` state. Each test starts
 * a new game on a data folder of its own and reaches its screen with a helper that also closes the
 * tutorial pages. It then writes slot or global fields directly to set up its case before pressing
 * buttons. Asserts made after `Restart` read `_G._I` once the program has started again on the
 * same folder, so they check what was saved rather than what was only held in memory.
 */
using UnityEngine;
using Xunit;

public class MenuScreenTests
{
    /// <summary>
    /// Starts a new game, opens the item shop from the main menu and steps through the shop's
    /// tutorial pages.
    /// </summary>
    static Session ItemShop()
    {
        return new Session().NewGame().Do("press 7_MMP_ItemShop_Button").Tutorials();
    }

    [Fact]
    public void TheItemShopBuysIntoTheFirstEmptyCellSellsForATenthAndTurnsPages()
    {
        Session s = ItemShop();
        // Bag cell 0 is filled first, so the purchase has to land in cell 1, the first empty cell.
        s.Slot.Arale_Chipset_Bag[0] = 9;
        // The bought item is the first one in the shop's list order, and its grade comes from the
        // shop view table's first row.
        int item = s.Slot.ItemListOrder[0], grade = _G._I.ItemShopViewData[0, 1];
        // The expected price is base plus step times grade squared. For example, with a column 3
        // value of 100, a column 4 value of 10 and grade 3, the price is 100 + 10 * 9 = 190.
        int price = _G._I.ItemData[item, 3] + _G._I.ItemData[item, 4] * grade * grade;
        s.Do("press ItemList_Button_" + item, "press 16_ISP_Buy_Button");
        // The bag stores the item number plus one, which keeps 0 free to mean an empty cell. The
        // grade goes into the same cell of the grade bag.
        Assert.Equal((9, item + 1, grade), (s.Slot.Arale_Chipset_Bag[0], s.Slot.Arale_Chipset_Bag[1], s.Slot.Arale_Chipset_Grade_Bag[1]));
        // A new slot starts with 1000 gold.
        Assert.Equal(1000 - price, _G._I.SaveData[0].Char_Gold);

        // Selling bag cell 1 empties it and pays a tenth of the price with integer division. A
        // 190-gold chip returns 19.
        s.Do("press 1_ISP_Chipset_Button", "press 15_ISP_Sell_Button");
        Assert.Equal(0, s.Slot.Arale_Chipset_Bag[1]);
        Assert.Equal(1000 - price + price / 10, s.Slot.Char_Gold);

        Transform pageIcon = GameObject.Find("14_ISP_PageIcon_Img").transform;
        // The page icon sits at 62.1 plus 6.45 per page index, so one press to the right puts it
        // on page 1.
        s.Do("press 13_ISP_Right_Button");
        Assert.Equal(62.1f + 6.45f, pageIcon.localPosition.x, 3);
        // Two presses to the left from page 1 go to page 0 and then wrap around to page 7. The
        // comparison is to 3 decimal places.
        s.Do("press 12_ISP_Left_Button", "press 12_ISP_Left_Button");
        Assert.Equal(62.1f + 7 * 6.45f, pageIcon.localPosition.x, 3);
        s.Restart();
        // After the restart, the saved slot still holds the kept chip, the emptied cell and the
        // gold left after buying and selling.
        Assert.Equal((9, 0, 1000 - price + price / 10), (_G._I.SaveData[0].Arale_Chipset_Bag[0], _G._I.SaveData[0].Arale_Chipset_Bag[1], _G._I.SaveData[0].Char_Gold));
    }

    /// <summary>Draws the same number every time.</summary>
    class Fixed : System.Random
    {
        readonly double value;
        public Fixed(double value) { this.value = value; }
        /// <summary>
        /// In `System.Random`, `Sample` backs `NextDouble` and the bounded `Next` calls, so every
        /// draw lands on the same point.
        /// </summary>
        protected override double Sample() { return value; }
    }

    [Fact]
    public void TheRandomBoxRunsItsAnimationAndPutsTheChipInTheBag()
    {
        Session s = ItemShop();
        // Every random draw now returns 0.9, which fixes the box's outcome.
        UnityEngine.Random.Source = new Fixed(0.9);
        // At the new game's star count the press does not open the animation panel.
        s.Do("press 19_ISP_RandomBox_Button");
        Assert.False(s.Active("ItemShop_RandomAni_Panel"));
        // With 7 stars the box runs, and it leaves 2 stars, so it takes 5.
        _G._I.SaveData[0].Char_Star = 7;
        // The animation's particle callback is fired by hand, and it should play the gamble
        // particles exactly once.
        s.Do("press 19_ISP_RandomBox_Button", "event gamble OnParticletEffect");
        Assert.Equal(1, GameObject.Find("gamble_part").GetComponent<ParticleSystem>().playCount);
        // After the end event and 3 seconds, the chip is in bag cell 0 with a positive grade and
        // the gold is untouched.
        s.Do("event gamble OnEnd", "wait 3");
        Assert.Equal((2, 9, 1000), (s.Slot.Char_Star, s.Slot.Arale_Chipset_Bag[0], s.Slot.Char_Gold));
        Assert.True(s.Slot.Arale_Chipset_Grade_Bag[0] > 0);
        s.Do("press ISR_OK_Button");
        Assert.False(s.Active("ItemShop_RandomAni_Panel"));
        s.Restart();
        Assert.Equal(2, _G._I.SaveData[0].Char_Star);
    }

    /// <summary>
    /// Starts a new game, opens the equipment screen and closes its tutorial pages.
    /// </summary>
    static Session Equipment()
    {
        return new Session().NewGame().Do("press 7_MMP_Senbe_Button").Tutorials();
    }

    [Fact]
    public void AChipIsEquippedFromTheBagAndUnequippedBySecondPress()
    {
        Session s = Equipment();
        s.Slot.Arale_Chipset_Bag[0] = 4;
        s.Slot.Arale_Chipset_Grade_Bag[0] = 3;
        // Opening the bag and pressing slot button 1 puts bag cell 0's chip and grade into slot 0
        // and flags that bag cell as equipped.
        s.Do("press 11_SEP_Bag_Button", "press 1_SEP_Chipset_Button");
        Assert.Equal((4, 3, true), (s.Slot.Arale_Chipset_Slot[0], s.Slot.Arale_Chipset_Grade_Slot[0], s.Slot.Arale_Chipset_Equip_Bag[0]));
        // A session opened on the same folder already reads the chip in slot 0, so equipping saves
        // at once.
        Assert.Equal(4, new Session(s.Data).Slot.Arale_Chipset_Slot[0]);

        // A fresh run goes from the title through slot 0 back to the equipment screen.
        s = new Session(s.Data).ToSlots().Do("press 0_SP_Slot_Button", "press 0_Start_Button", "wait 0.5", "press 7_MMP_Senbe_Button").Tutorials();
        // Pressing the same slot button twice clears the slot to 0 and drops the bag's equipped
        // flag.
        s.Do("press 1_SEP_Chipset_Button", "press 1_SEP_Chipset_Button");
        Assert.Equal((0, false), (s.Slot.Arale_Chipset_Slot[0], s.Slot.Arale_Chipset_Equip_Bag[0]));
    }

    [Fact]
    public void ALockedSlotOpensForZemiOrWarnsWhenThereIsTooLittle()
    {
        Session s = Equipment();
        // A slot value of -1 marks a locked slot.
        Assert.Equal(-1, s.Slot.Arale_Chipset_Slot[2]);
        // Unlocking slot 2 changes it from -1 to 0 (open and empty) and takes Zemi from 450 to
        // 350, so it costs 100.
        s.Do("press 3_SEP_Chipset_Button", "press 2_SSB_OK_Button");
        Assert.Equal((0, 350), (s.Slot.Arale_Chipset_Slot[2], _G._I.Player_ZEMI_Point));
        // 99 Zemi is one short of that cost, so the next unlock shows the warning and changes
        // neither the slot nor the Zemi.
        _G._I.Player_ZEMI_Point = 99;
        s.Do("press 4_SEP_Chipset_Button", "press 2_SSB_OK_Button");
        Assert.True(s.Active("Shop_Buy_Warning_Panel"));
        Assert.Equal((-1, 99), (s.Slot.Arale_Chipset_Slot[3], _G._I.Player_ZEMI_Point));
        s.Restart();
        // The opened slot survives a restart.
        Assert.Equal(0, _G._I.SaveData[0].Arale_Chipset_Slot[2]);
    }

    [Fact]
    public void UpgradesRaiseASkillForGoldAndAnAbilityForASkillPointOpeningItsFollowers()
    {
        // Menu kind button 3 leads from the equipment screen to the upgrade screen, which has
        // tutorial pages of its own.
        Session s = Equipment().Do("press 3_SMP_MenuKInd_Button").Tutorials();
        s.Do("press 5_SLP_Bag_Button", "press 2_SLP_LevelUp_Button");
        // Levelling skill 0 raises its grade to 2 for 600 gold.
        Assert.Equal((2, 1000 - 600), (s.Slot.Arale_Skill_Grade_Bag[0], s.Slot.Char_Gold));

        // With no skill point, buying ability 0 opens a warning and leaves its grade at 0.
        s.Do("press 4_SLP_BagKind_Button", "press 20_SLP_Ability_Button", "press 2_2_SLP_Buy_Button");
        Assert.True(s.Active("Senbe_Upgrade_Buy_Warning_Panel"));
        Assert.Equal(0, s.Slot.Arale_Ability_Grade_Bag[0]);
        // OK on that warning leads on to the shop.
        s.Do("press 2_SUW_OK_Button");
        Assert.True(s.Active("Shop_Main_Panel"));
    }

    [Fact]
    public void AnAbilityBoughtWithASkillPointOpensTheAbilitiesThatFollowIt()
    {
        Session s = Equipment().Do("press 3_SMP_MenuKInd_Button").Tutorials();
        // One skill point is granted so that the ability purchase can go through.
        _G._I.SaveData[0].Char_SkillPoint = 1;
        Assert.Equal(0, s.Slot.Arale_Ability_Bag[9]);
        s.Do("press 4_SLP_BagKind_Button", "press 20_SLP_Ability_Button", "press 2_2_SLP_Buy_Button");
        // The purchase spends the point, sets ability 0 to grade 1 and opens ability 9, which
        // follows it.
        Assert.Equal((1, 0, 1), (s.Slot.Arale_Ability_Grade_Bag[0], s.Slot.Char_SkillPoint, s.Slot.Arale_Ability_Bag[9]));
        s.Restart();
        Assert.Equal((1, 1), (_G._I.SaveData[0].Arale_Ability_Grade_Bag[0], _G._I.SaveData[0].Arale_Ability_Bag[9]));
    }
}

public class MapTests
{
    /// <summary>
    /// `LastClearStage` is written before the map opens, so the map is built with that progress.
    /// </summary>
    static Session WorldMap(int lastClear = 0)
    {
        Session s = new Session().NewGame();
        _G._I.SaveData[0].LastClearStage = lastClear;
        return s.Do("press 8_MMP_WorldMap_Button").Tutorials();
    }

    [Fact]
    public void OnlyOpenAreasLeadToTheirStageMap()
    {
        // Area button N+2 stands for area N. On a new game area 1 stays closed and area 0 opens
        // its stage map.
        Session s = WorldMap().Do("press 3_WMP_Stage_Button");
        Assert.False(s.Active("WorldMap_Stage_Panel"));
        s.Do("press 2_WMP_Stage_Button");
        Assert.True(s.Active("WorldMap_Stage_Panel"));
    }

    [Fact]
    public void TheSpaceModeToggleWorksOnlyFromStage100()
    {
        // Below stage 100 the mode toggle leaves the mode at 0. At 100 it switches to 1, and a
        // second session on the folder reads the 1 back.
        Session s = WorldMap().Do("press 18_WMP_MenuKInd_Button");
        Assert.Equal(0, s.Slot.WM_Mode_Check);
        _G._I.SaveData[0].LastClearStage = 100;
        s.Do("press 18_WMP_MenuKInd_Button");
        Assert.Equal(1, s.Slot.WM_Mode_Check);
        Assert.Equal(1, new Session(s.Data).Slot.WM_Mode_Check);
    }

    [Fact]
    public void TheEndlessPanelShowsTheRecordsAndTheRankBoard()
    {
        // The endless panel stays closed until stage 10 has been cleared. It then shows slot 0's
        // first wave record as text.
        Session s = WorldMap().Do("press 7_WMP_Stage_Button");
        Assert.False(s.Active("WorldMap_Endless_Panel"));
        _G._I.SaveData[0].LastClearStage = 10;
        _G._I.SaveData[0].EndlessWaveCount[0] = 17;
        s.Do("press 7_WMP_Stage_Button");
        Assert.True(s.Active("WorldMap_Endless_Panel"));
        Assert.Equal("17", s.Text("4_WEP_Wave_Text"));
        s.Do("press 9_WEP_Rank_Button");
        // The rank button's request shows up as the last report recorded by `Social`.
        Assert.Equal("show leaderboard", Social.Reports[Social.Reports.Count - 1]);
    }

    static Session StageMap()
    {
        return WorldMap().Do("press 2_WMP_Stage_Button").Tutorials();
    }

    [Fact]
    public void AnOpenStageStartsTheBattleAndAClosedOneDoesNot()
    {
        // Stage button N+2 stands for stage N. Stage 1 is closed on a new game, so the state stays
        // at the main menu, while stage 0 starts the battle.
        Session s = StageMap().Do("press 3_WMS_Stage_Button", "wait 0.5");
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        s.Do("press 2_WMS_Stage_Button", "wait 0.5");
        Assert.Equal(_G.State.PlayGame, _G._I.Main_State);
        Assert.True(s.Active("90_PUP_Ready_Img"));
    }

    [Fact]
    public void TheReviewPromptPaysOnceAndOpensTheReviewPage()
    {
        Session s = new Session().NewGame();
        // A star on stage 9 of area 0 makes the stage map open the review prompt after 0.2
        // seconds.
        _G._I.SaveData[0].WM_ClearStar[0, 0, 9] = 1;
        s.Do("press 8_MMP_WorldMap_Button").Tutorials().Do("press 2_WMP_Stage_Button").Tutorials().Do("wait 0.2");
        Assert.True(s.Active("WorldMap_Review_Panel"));
        s.Do("press 2_WRP_OK_Button");
        // OK pays 10000 gold once, sets the review flag and opens the review address, which the
        // host logs to `Output`.
        Assert.Equal((11000, true), (s.Slot.Char_Gold, _G._I.Player_ReviewCheck));
        Assert.Contains("[Application] open URL " + _G._I.ReviewUrl, s.Output.ToString());
        // Once the flag is set, reopening the stage map shows no prompt, and the paid gold is
        // already saved.
        s.Do("press 1_WMS_Close_Button", "press 2_WMP_Stage_Button", "wait 0.2");
        Assert.False(s.Active("WorldMap_Review_Panel"));
        Assert.Equal(11000, new Session(s.Data).Slot.Char_Gold);
    }

    [Fact]
    public void ATutorialOpensOnTheFirstVisitOnlyAndTheHelpShowsItAgain()
    {
        // The world map shows its tutorial on the first visit only. The seen flag is saved in
        // `TutorialCheck[1]`, and Help can show the first tutorial page again.
        Session s = new Session().NewGame().Do("press 8_MMP_WorldMap_Button");
        Assert.True(s.Active("2_Tutorial"));
        s.Tutorials().Do("press 1_WMP_Close_Button", "press 8_MMP_WorldMap_Button");
        Assert.False(s.Active("2_Tutorial"));
        s = new Session(s.Data);
        Assert.True(_G._I.TutorialCheck[1]);
        s.ToSlots().Do("press 0_SP_Slot_Button", "press 0_Start_Button", "wait 0.5",
            "press 5_MMP_Option_Button", "press 16_OMP_Help_Button", "press 3_OTP_Tutorial_Button");
        Assert.True(s.Active("0_Tutorial"));
    }
}
