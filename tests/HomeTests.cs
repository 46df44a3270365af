/*
 * Checks the Home_CH08 buttons and the lock keys written at launch. It covers Play, the exit
 * dialog with its ad calls, the store links, and how missing Lock keys are filled.
 */
using UnityEngine;
using Xunit;

public class HomeTests : SceneTest
{
    [Fact]
    public void PlayClicksAndLoadsLevelSelection()
    {
        CanvasController_CH08 canvas = Load("Home_CH08");
        // Starts from a stopped clock so the test shows that Play sets the time scale back to 1.
        Time.timeScale = 0;

        canvas.PlayButtonPressed();

        Assert.Equal("click", Playing);
        Assert.Equal(1, Time.timeScale);
        // The scene changes only at the next frame.
        Engine.Run(0.1f);
        Assert.Equal("Level Selection_CH08", Scene);
    }

    [Fact]
    public void ExitDialogAsksForAnAdAndNoHidesItAgainAndYesQuits()
    {
        CanvasController_CH08 canvas = Load("Home_CH08");
        Assert.False(canvas.exitPanel.activeSelf);

        canvas.ExitButtonPressed();
        Assert.True(canvas.exitPanel.activeSelf);
        Assert.Equal(new[] { "EXIT ad" }, AdCalling.asked);

        // A non-null banner makes No also ask to hide the big banner.
        AdsManagerMainMenu.big_bannerView = new object();
        canvas.ExitButtonNoPressed();
        Assert.False(canvas.exitPanel.activeSelf);
        Assert.Equal(new[] { "EXIT ad", "banner", "hide big banner" }, AdCalling.asked);

        canvas.ExitButtonYesPressed();
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void MoreAppsAndFeedBackOpenTheStorePages()
    {
        CanvasController_CH08 canvas = Load("Home_CH08");

        canvas.MoreApps();
        canvas.FeedBack();

        // Expects three URLs in this order, with an empty one between the two store links.
        Assert.Equal(new[] { ZaldeVexUtils.moreAppsURL, "", ZaldeVexUtils.rateUsURL }, Application.openedURLs);
    }

    [Fact]
    public void FirstLaunchLocksAllGroupsWhenAnyKeyIsMissing()
    {
        // Lock4 is missing, so all three keys must end as 1, overwriting the two zeros.
        PlayerPrefs.SetInt("Lock2", 0);
        PlayerPrefs.SetInt("Lock3", 0);

        Load("Home_CH08");

        Assert.Equal(1, PlayerPrefs.GetInt("Lock2"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lock3"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lock4"));
    }

    [Fact]
    public void KeysAlreadyThereStayAsTheyAre()
    {
        PlayerPrefs.SetInt("Lock2", 0);
        PlayerPrefs.SetInt("Lock3", 0);
        PlayerPrefs.SetInt("Lock4", 1);

        Load("Home_CH08");

        Assert.Equal(0, PlayerPrefs.GetInt("Lock2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Lock3"));
    }
}
