/*
 * Checks the Level Selection_CH08 page buttons, the lock images and both ways of loading a level.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : SceneTest
{
    [Fact]
    public void PagesTurnAndShowTheLocksOfLockedGroups()
    {
        // Lock2, Lock3 and Lock4 drive lockToShow1, 2 and 3 as asserted: 1 shows a lock, 0 hides
        // it.
        PlayerPrefs.SetInt("Lock2", 1);
        PlayerPrefs.SetInt("Lock3", 0);
        PlayerPrefs.SetInt("Lock4", 1);
        CanvasController_CH08 canvas = Load("Level Selection_CH08");
        Assert.False(canvas.Loading_Panel.activeSelf || canvas.lockToShow2.activeSelf);
        Assert.True(canvas.lockToShow1.activeSelf && canvas.lockToShow3.activeSelf);
        Assert.True(canvas.armyToShow[0].activeSelf);
        Assert.False(canvas.armyToShow[1].activeSelf);

        canvas.NextButton();
        Assert.False(canvas.armyToShow[0].activeSelf);
        Assert.True(canvas.armyToShow[1].activeSelf);
        Assert.True(canvas.lockToShow1.activeSelf);

        canvas.PrevButton();
        Assert.True(canvas.armyToShow[0].activeSelf);
        Assert.False(canvas.armyToShow[1].activeSelf);
        Assert.False(canvas.lockToShow2.activeSelf);
        Assert.True(canvas.lockToShow3.activeSelf);
    }

    [Fact]
    public void LoadLevelLoadsAtOnceAndLoadLevelByNameAfterTenSeconds()
    {
        // LoadLevel3 needs only one frame for its load.
        Load("Level Selection_CH08").LoadLevel3();
        Engine.Run(0.1f);
        Assert.Equal("Level3_CH08", Scene);

        CanvasController_CH08 canvas = Load("Level Selection_CH08");
        canvas.LoadLevel("7_CH08");
        Assert.True(canvas.Loading_Panel.activeSelf);
        // Load leaves timeSinceLevelLoad at 0, so 9.8 s falls short of the ten-second delay. The
        // 0.4 s after it passes the delay and leaves frames for the pending load.
        Engine.Run(9.8f);
        Assert.Equal("Level Selection_CH08", Scene);
        Engine.Run(0.4f);
        Assert.Equal("Level7_CH08", Scene);
    }
}
