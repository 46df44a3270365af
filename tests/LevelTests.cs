/*
 * Checks a running level: the panels and message at start, each level's countdown, pause, resume,
 * restart and home, failing by time or by death, success, and where Next leads. The countdown
 * values rest on Engine.Frame scaling time by Time.timeScale, so a paused or failed level stops
 * counting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void LevelStartsWithPanelsHiddenAndCountsDown()
    {
        CanvasController_CH08 canvas = Load("Level1_CH08");

        Assert.False(canvas.MissionFail.activeSelf || canvas.pauseMenuPanel.activeSelf || canvas.sucess.activeSelf);
        Assert.True(canvas.text.activeSelf);
        Assert.Equal("\n", canvas.text.GetComponent<Text>().text);
        Assert.Equal("100 Sec", TimeText);
        // Load ends at timeSinceLevelLoad 0, so this reaches 4.8 s and the next run 5.2 s. The
        // message hides between the two, by which time 100 less 5 whole seconds shows 95 Sec.
        Engine.Run(4.8f);
        Assert.True(canvas.text.activeSelf);
        Engine.Run(0.4f);
        Assert.False(canvas.text.activeSelf);
        Assert.Equal("95 Sec", TimeText);
    }

    [Theory]
    [InlineData("Level5_CH08", "300 Sec")]
    [InlineData("Level6_CH08", "40 Sec")]
    public void LevelsCountDownFromTheirEntry(string level, string start)
    {
        Load(level);

        Assert.Equal(start, TimeText);
    }

    [Fact]
    public void PauseFreezesTheCountdownAndTheOtherButtonsGoOn()
    {
        CanvasController_CH08 canvas = Load("Level1_CH08");
        Engine.Run(1);

        canvas.PauseButtonPressed();
        // Pause sets the time scale to 0, so these 2 s add no scaled time and the count stays at
        // 99 from the first second.
        Engine.Run(2);
        Assert.True(canvas.pauseMenuPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("99 Sec", TimeText);
        Assert.Equal(new[] { "SELECTION ad" }, AdCalling.asked);

        canvas.ResumeButtonPressed();
        // After Resume, one more second takes the count to 98.
        Engine.Run(1);
        Assert.False(canvas.pauseMenuPanel.activeSelf);
        Assert.Equal("98 Sec", TimeText);
        Assert.Equal(new[] { "SELECTION ad", "smart banner" }, AdCalling.asked);

        canvas.RestartButtonPressed();
        Engine.Run(0.1f);
        // Restart rebuilds the scene, so Canvas now finds a new controller and the count is back
        // at 100.
        Assert.NotSame(canvas, Canvas);
        Assert.Equal("100 Sec", TimeText);

        Canvas.HomeButtonPressed();
        Engine.Run(0.1f);
        Assert.Equal("Home_CH08", Scene);
    }

    [Fact]
    public void TimeUpFailsTheMissionOnce()
    {
        CanvasController_CH08 canvas = Load("Level8_CH08");

        // 31 s runs Level8's countdown out to 0 Sec.
        Engine.Run(31);

        AssertFailedOnce(canvas);
        Assert.Equal("0 Sec", TimeText);
    }

    [Fact]
    public void DeathFailsTheMissionOncePerDeath()
    {
        CanvasController_CH08 canvas = Load("Level1_CH08");
        Engine.Run(1);

        CanvasController_CH08.deathCheck = true;
        // The count stops at 99, so failing must stop time within the second after death.
        Engine.Run(1);

        AssertFailedOnce(canvas);
        Assert.Equal("99 Sec", TimeText);
    }

    static void AssertFailedOnce(CanvasController_CH08 canvas)
    {
        Assert.True(canvas.MissionFail.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Find sees only active objects, so Resume must be hidden or gone. A single GP ad shows
        // that the failure ran once.
        Assert.Null(GameObject.Find("Resume"));
        Assert.Equal(new[] { "GP ad" }, AdCalling.asked);
    }

    [Fact]
    public void SuccessShowsItsPanelAndNextMovesOn()
    {
        CanvasController_CH08 canvas = Load("Level1_CH08");

        CanvasController_CH08.mission_success = true;
        // Half a second must be enough for success to show its panel, stop time and ask for one GP
        // ad.
        Engine.Run(0.5f);
        Assert.True(canvas.sucess.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new[] { "GP ad" }, AdCalling.asked);

        canvas.NestButtonPressed();
        Engine.Run(0.1f);
        Assert.False(canvas.sucess.activeSelf);
        // Next hides the panel and writes the move-on message; the following frame loads
        // Level2_CH08.
        Assert.Equal("Good work Soldier\n Now Move On to the Next Level...", canvas.text.GetComponent<Text>().text);
        Engine.Run(0.1f);
        Assert.Equal("Level2_CH08", Scene);
    }

    [Theory]
    [InlineData("Level1_CH08", "Level2_CH08", null)]
    [InlineData("Level2_CH08", "Level3_CH08", null)]
    [InlineData("Level3_CH08", "Level4_CH08", null)]
    [InlineData("Level4_CH08", "Level5_CH08", null)]
    [InlineData("Level5_CH08", "Level Selection_CH08", "Lock2")]
    [InlineData("Level6_CH08", "Level7_CH08", null)]
    [InlineData("Level7_CH08", "Level8_CH08", null)]
    [InlineData("Level8_CH08", "Level9_CH08", null)]
    [InlineData("Level9_CH08", "Level Selection_CH08", "Lock3")]
    public void NextUnlocksOrLoadsTheNextLevel(string level, string next, string unlocked)
    {
        Load(level).NestButtonPressed();
        // 0.2 s gives one frame for Next and one for the pending load.
        Engine.Run(0.2f);

        Assert.Equal(next, Scene);
        // Level5 and Level9 return to selection and set their key to 0. Every other key must be 1,
        // even though SceneTest clears PlayerPrefs first.
        foreach (string key in new[] { "Lock2", "Lock3", "Lock4" })
        {
            Assert.Equal(key == unlocked ? 0 : 1, PlayerPrefs.GetInt(key));
        }
    }
}
