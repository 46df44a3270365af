/*
 * Checks that Target adds 10 to Game_Manager's score for each contact with a BreakableGlass-tagged
 * object and nothing for other tags: two glasses give 20.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : SceneTest
{
    [Fact]
    public void EachBreakableGlassContactAddsValueAndOtherTagsNothing()
    {
        Load("Level1_CH08");
        GameObject target = GameObject.Find("Target");

        Engine.Contact(target, new GameObject("Glass", "BreakableGlass"));
        Engine.Contact(target, new GameObject("Glass", "BreakableGlass"));
        Engine.Contact(target, new GameObject("Stone", "Untagged"));

        Assert.Equal(20, Game_Manager.instance.score);
    }
}
