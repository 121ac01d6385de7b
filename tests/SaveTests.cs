/*
 * Checks the save file directly through `_G` on a temporary folder of its own. `Restart` resets
 * `Player` and runs the start-up again, so it builds a new `_G` that reads the file the last run
 * wrote. The tests cover first-run defaults, read-back of every kind of slot field, and resetting
 * a single slot.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "save-" + System.Guid.NewGuid().ToString("N"));

    public SaveTests()
    {
        Player.Reset();
        Application.persistentDataPath = folder;
    }

    /// <summary>A fresh start of the program: new global state reading the same folder.</summary>
    static _G Restart()
    {
        Player.Reset();
        _G._I.OnApplicationStart();
        return _G._I;
    }

    [Fact]
    public void FirstRunMakesTheFileWithDefaultsAndTwoEmptySlots()
    {
        // The system language is Japanese only for the first run, which gives language option 2,
        // and is set back to English for later tests.
        Application.systemLanguage = SystemLanguage.Japanese;
        _G g = Restart();
        Application.systemLanguage = SystemLanguage.English;
        Assert.True(File.Exists(Path.Combine(folder, "DataFile", "DSD.dat")));
        Assert.Equal((450, 2, 2), (g.Player_ZEMI_Point, g.Option_Control, g.Option_Language));
        foreach (_G.Save_Data slot in g.SaveData)
        {
            Assert.False(slot.EmptyCheck);
            Assert.Equal((1, 1000), (slot.Char_Level, slot.Char_Gold));
            Assert.Equal(new[] { 100, 0 }, new[] { slot.Unit_Lock[0], slot.Unit_Lock[1] });
        }
    }

    [Fact]
    public void ASlotIsReadBackUnchangedOnTheNextRun()
    {
        _G g = Restart();
        // `EmptyCheck` true marks a used slot. The chosen fields cover ints, a three-index bool
        // array, a high bag index and a float.
        g.SaveData[1].EmptyCheck = true;
        g.SaveData[1].Char_Gold = 123456;
        g.SaveData[1].Char_Level = 7;
        g.SaveData[1].WM_StageOpen[0, 1, 3] = true;
        g.SaveData[1].Arale_Chipset_Bag[95] = 9;
        g.SaveData[1].AchieveCheck[43] = 2;
        g.SaveData[1].EndlessWaveCount[2] = 31;
        g.SaveData[1].Endless_PlayTime_Total[2] = 99.5f;
        g.FileSave();

        _G read = Restart();
        // The restart must produce a new `_G` object, so the values come from the file and not
        // from memory.
        Assert.NotSame(g, read);
        _G.Save_Data slot = read.SaveData[1];
        Assert.True(slot.EmptyCheck);
        Assert.Equal((123456, 7, true, 9, 2, 31, 99.5f),
            (slot.Char_Gold, slot.Char_Level, slot.WM_StageOpen[0, 1, 3], slot.Arale_Chipset_Bag[95], slot.AchieveCheck[43], slot.EndlessWaveCount[2], slot.Endless_PlayTime_Total[2]));
    }

    [Fact]
    public void ResettingOneSlotLeavesTheOther()
    {
        _G g = Restart();
        g.SaveData[0].Char_Gold = 5;
        g.SaveData[1].Char_Gold = 7;
        // Resetting slot 1 brings its gold back to the default 1000 and leaves slot 0 as it was.
        g.SaveDataReset(1);
        Assert.Equal((5, 1000), (g.SaveData[0].Char_Gold, g.SaveData[1].Char_Gold));
    }
}
