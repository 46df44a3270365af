using UnityEngine;
using Xunit;

// The engine and the scripts keep static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScoreTests
{
    [Fact]
    public void BreakableGlassContactAddsValueAndOtherTagsNothing()
    {
        GameObject manager = new GameObject("Game Manager");
        manager.AddComponent<Game_Manager>();
        GameObject target = new GameObject("Target");
        target.AddComponent<Count_Score>().value = 10;
        Engine.Run(0.1f);

        Engine.Contact(target, new GameObject("Cannonball", "BreakableGlass"));
        Engine.Contact(target, new GameObject("Cannonball", "BreakableGlass"));
        Engine.Contact(target, new GameObject("Stone", "Untagged"));

        Assert.Equal(20, Game_Manager.instance.score);
    }
}
