using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConstantTests
{
    // Job 18: each of Constant's calls reaches the activity as named; none does without one.
    [Fact]
    public void CallsReachTheActivityAsNamedAndAreDroppedWithoutOne()
    {
        var constant = new GameObject("Constant").AddComponent<Constant>();
        MainActivity.Calls.Clear();
        MainActivity.Present = true;
        constant.exit();
        constant.moreGame();
        constant.clickYS();
        constant.openNative();
        constant.openIconNative();
        constant.openVideo(1);
        constant.openInsert(2);
        constant.openBanner();
        constant.destroyBanner();
        Assert.Equal(new[] { "exit()", "moreGame()", "clickYS()", "openNative()", "openIconNative()", "openVideo(1)",
            "openInsert(2)", "setScene(1)", "openBanner()", "setScene(0)", "destroyBanner()" }, MainActivity.Calls);

        MainActivity.Calls.Clear();
        MainActivity.Present = false;
        constant.exit();
        constant.openVideo(0);
        constant.openBanner();
        MainActivity.Present = true;
        Assert.Empty(MainActivity.Calls);
    }

    [Fact]
    public void StatusAndRewardAreTheActivitysAnswersAndAreKept()
    {
        var constant = new GameObject("Constant").AddComponent<Constant>();
        MainActivity.Status = 3;
        Assert.Equal(3, constant.getStatus());
        Assert.Equal(3, constant.nStatus);
        MainActivity.Status = 0;

        constant.openVideo(0);
        Assert.True(constant.getReward());
        Assert.True(constant.bReward);
        Assert.False(constant.getReward());
        Assert.False(constant.bReward);
    }
}
