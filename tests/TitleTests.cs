/*
 * Covers the title and slot screens: the first start, a new game through the opening, a used slot,
 * deleting a slot, the back-key exit dialog, and the Facebook and achievements buttons. Each test
 * gets a fresh folder through `Session`. A slot with `EmptyCheck` set counts as used and goes
 * straight to the menu.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void FirstStartShowsTheTitleThenTheSlotsAndMakesTheSaveFile()
    {
        // The save file exists as soon as the program starts, before any slot is chosen.
        Session s = new Session();
        Assert.True(s.Active("Logo_Button"));
        Assert.False(s.Active("Slot_Panel"));
        Assert.True(File.Exists(Path.Combine(s.Data, "DataFile", "DSD.dat")));
        s.ToSlots();
        Assert.True(s.Active("0_SP_Slot_Button") && s.Active("1_SP_Slot_Button"));
        // An unused slot shows an empty level text.
        Assert.Equal("", s.Text("2_Level_Number_Text"));
    }

    [Fact]
    public void AnEmptySlotPlaysTheOpeningThenTheTutorialAndTheMenu()
    {
        Session s = new Session().ToSlots().Do("press 0_SP_Slot_Button");
        // An unused slot offers no Delete button.
        Assert.False(s.Active("1_Delete_Button"));
        s.Do("press 0_Start_Button");
        Assert.True(s.Active("Openning_Panel"));
        // The opening's last text stays hidden until the opening's stop event.
        Assert.False(GameObject.Find("open_txt_4").GetComponent<SpriteRenderer>().enabled);
        s.Do("event opening OnStop");
        Assert.True(GameObject.Find("open_txt_4").GetComponent<SpriteRenderer>().enabled);
        s.Do("press opnningNextButton", "wait 0.5");
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        Assert.True(s.Active("0_Tutorial") && s.Active("MainMenu_Panel"));
        Assert.False(s.Active("Slot_Panel"));
        Assert.True(_G._I.TutorialCheck[0] && s.Slot.EmptyCheck);
    }

    [Fact]
    public void AUsedSlotGoesStraightToTheMenuWithItsData()
    {
        Session first = new Session().NewGame();
        _G._I.SaveData[0].Char_Gold = 4321;
        _G._I.FileSave();

        Session s = first.Restart().ToSlots();
        // Gold is shown with a thousands separator on both the slot screen and the menu.
        Assert.Equal("4,321", s.Text("4_Gold_Number_Text"));
        s.Do("press 0_SP_Slot_Button", "press 0_Start_Button", "wait 0.5");
        Assert.False(s.Active("Openning_Panel"));
        Assert.Equal(_G.State.MainMenu, _G._I.Main_State);
        Assert.Equal("4,321", s.Text("1_MMP_Gold_Text"));
    }

    [Fact]
    public void DeletingASlotAsksFirstAndEmptiesItOnOk()
    {
        Session s = new Session().NewGame().Restart().ToSlots();
        // Cancel keeps the slot used. OK clears `EmptyCheck`, and the cleared slot survives a
        // restart.
        s.Do("press 0_SP_Slot_Button", "press 1_Delete_Button", "press 3_SDD_Cancel_Button");
        Assert.True(_G._I.SaveData[0].EmptyCheck);
        Assert.False(s.Active("SaveDataDelete_Panel"));

        s.Do("press 1_Delete_Button", "press 2_SDD_OK_Button");
        Assert.False(_G._I.SaveData[0].EmptyCheck);
        s.Restart();
        Assert.False(_G._I.SaveData[0].EmptyCheck);
    }

    [Fact]
    public void TheBackKeyOpensTheExitDialogWhichCancelsOrQuits()
    {
        Session s = new Session().ToSlots().Do("back");
        Assert.True(s.Active("GameExit_Panel"));
        s.Do("press 3_GEP_Cancel_Button");
        Assert.False(s.Active("GameExit_Panel"));
        // A second back press closes the dialog that the first one opened. OK in the dialog sets
        // the host's `Quit` flag.
        s.Do("back", "back");
        Assert.False(s.Active("GameExit_Panel"));
        s.Do("back", "press 2_GEP_OK_Button");
        Assert.True(s.Host.Quit);
    }

    [Fact]
    public void FacebookAndAchievementsButtonsReachTheirServices()
    {
        Session s = new Session();
        // The Facebook button appears only with the slot choice.
        Assert.False(s.Active("Facebook_Button"));
        s.ToSlots().Do("press Facebook_Button", "press GoogleAchieve_Button");
        Assert.Contains("[Application] open URL " + _G._I.FacebookUrl, s.Output.ToString());
        Assert.Equal("show achievements", Social.Reports[Social.Reports.Count - 1]);
    }
}
