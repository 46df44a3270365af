/*
 * Loads Level2_CH08 and checks the controller's buttons and sounds by setting its static fields
 * and running frames. Named action buttons must show only while buttonToShowcheck is set, and must
 * pulse in scale. A named simple button must pulse while the others stay at scale 1. Walking,
 * sprint and button presses must play their clips, read through SceneTest.Playing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ControlTests : SceneTest
{
    /// <summary>Asserts that the button's scale rises towards 1.3 over a few frames, then falls back towards 1.</summary>
    static void AssertPulses(GameObject button)
    {
        // The test samples twelve frames of 0.1 s. The peak must lie in 1.25 to 1.3 and the lowest
        // scale after the peak in 1 to 1.05, so a scale that only grows, or never moves, fails.
        List<float> scales = new List<float>();
        for (int i = 0; i < 12; i++)
        {
            Engine.Run(0.1f);
            scales.Add(button.GetComponent<RectTransform>().localScale.x);
        }
        Assert.InRange(scales.Max(), 1.25f, 1.3f);
        Assert.InRange(scales.Skip(scales.IndexOf(scales.Max())).Min(), 1f, 1.05f);
    }

    [Theory]
    [InlineData("Climb Up", 0)]
    [InlineData("Step Up", 1)]
    [InlineData("JumpOver", 2)]
    [InlineData("Climb up Ladder", 3)]
    [InlineData("Climb down Ladder", 4)]
    [InlineData("AutoCrouch", 5)]
    [InlineData("Weapon", 6)]
    [InlineData("Climb up Rope", 7)]
    public void NamedActionButtonShowsOnlyWithTheCheckAndPulses(string name, int index)
    {
        CanvasController_CH08 canvas = Load("Level2_CH08");

        CanvasController_CH08.buttonToShow = name;
        Engine.Run(0.1f);
        // buttonToShowcheck is still false from SceneTest's constructor, so the name alone must
        // show no button.
        Assert.DoesNotContain(canvas.actionButtons, button => button.activeSelf);

        CanvasController_CH08.buttonToShowcheck = true;

        AssertPulses(canvas.actionButtons[index]);
        // Exactly one button is active: the one at index.
        Assert.Equal(new[] { index }, Enumerable.Range(0, 8).Where(i => canvas.actionButtons[i].activeSelf));
        // SceneTest does not reset buttonToShow, so the test clears it and checks that every
        // button hides again.
        CanvasController_CH08.buttonToShow = "";
        Engine.Run(0.1f);
        Assert.DoesNotContain(canvas.actionButtons, button => button.activeSelf);
    }

    [Theory]
    [InlineData("Sprint", 0)]
    [InlineData("Jump", 1)]
    [InlineData("Crouch", 2)]
    [InlineData("Roll", 3)]
    public void NamedSimpleButtonPulsesAndTheOthersStayAtOne(string name, int index)
    {
        CanvasController_CH08 canvas = Load("Level2_CH08");

        CanvasController_CH08.simpleShowButton = name;
        AssertPulses(canvas.simpleActionButton[index]);
        Assert.Equal(new[] { index }, Enumerable.Range(0, 4).Where(i => canvas.simpleActionButton[i].GetComponent<RectTransform>().localScale.x != 1));

        // simpleShowButton is cleared for the same reason, and a frame later every scale must be
        // back at exactly 1.
        CanvasController_CH08.simpleShowButton = "";
        Engine.Run(0.1f);
        Assert.All(canvas.simpleActionButton, button => Assert.Equal(1, button.GetComponent<RectTransform>().localScale.x));
    }

    [Fact]
    public void WalkingPlaysFootstepsAndButtonsPlayTheirSounds()
    {
        CanvasController_CH08 canvas = Load("Level2_CH08");
        // sprintButtonCheck is private, so it is read through reflection.
        FieldInfo sprintButtonCheck = typeof(CanvasController_CH08).GetField("sprintButtonCheck", BindingFlags.Instance | BindingFlags.NonPublic);

        InvectorJoystick.playWalkingSoundCheck = true;
        Engine.Run(0.1f);
        Assert.Equal("foot", Playing);
        Engine.Run(1);
        // Still foot a second later, so walking keeps the footstep clip playing.
        Assert.Equal("foot", Playing);

        canvas.SprintButtonSound();
        Assert.True((bool)sprintButtonCheck.GetValue(canvas));
        InvectorJoystick.playWalkingSoundCheck = false;
        Engine.Run(0.1f);
        // Stopping walking must clear the sprint flag within one frame.
        Assert.False((bool)sprintButtonCheck.GetValue(canvas));

        canvas.ClimbupButtonSound();
        // Each button sound takes over the Canvas's AudioSource at once, without running a frame.
        Assert.Equal("climb", Playing);
        canvas.FootStepButtonSound();
        Assert.Equal("foot", Playing);
        canvas.JumpButtonSound();
        Assert.Equal("jump", Playing);
    }
}
