using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine and the scripts keep static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the scripts as the example does: scenes built by Scenes, frames run by the engine.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.sceneBuilder = Scenes.Build;
        PlayerPrefs.DeleteAll();
        AdCalling.asked.Clear();
        AdsManagerMainMenu.big_bannerView = null;
        Application.openedURLs.Clear();
        Application.quitCalled = false;
        InvectorJoystick.playWalkingSoundCheck = false;
        CanvasController_CH08.buttonToShowcheck = false;
    }

    protected static CanvasController_CH08 Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Run(0.1f);
        return Canvas;
    }

    protected static CanvasController_CH08 Canvas => GameObject.Find("Canvas").GetComponent<CanvasController_CH08>();
    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static string TimeText => GameObject.Find("Time").GetComponent<Text>().text;

    protected static string Playing
    {
        get
        {
            AudioSource source = Canvas.GetComponent<AudioSource>();
            return source.isPlaying ? source.clip.name : null;
        }
    }
}
