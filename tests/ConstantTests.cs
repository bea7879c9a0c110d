/*
 * Clicks every public call of the Layout scene's Constant through the command line and checks the
 * activity's log. Each call should arrive by name with its numbers, and none once UnityPlayer has
 * no current activity. The tests also check that getStatus and getReward return the activity's
 * answers and keep them in nStatus and bReward.
 */
using UnityEngine;
using Xunit;

public class ConstantTests : Game
{
    // Each of Constant's calls reaches the activity as named; none does without one.
    [Fact]
    public void CallsReachTheActivityAsNamedAndAreDroppedWithoutOne()
    {
        Load("Layout");
        string[] calls = { "exit", "moreGame", "clickYS", "openNative", "openIconNative", "openVideo 1", "openInsert 2", "openBanner", "destroyBanner" };
        foreach (string call in calls) Run("click Constant " + call);
        // openInsert and openBanner are each followed by a setScene call here, so nine clicks give
        // eleven calls.
        Assert.Equal(new[] { "exit()", "moreGame()", "clickYS()", "openNative()", "openIconNative()", "openVideo(1)",
            "openInsert(2)", "setScene(1)", "openBanner()", "setScene(0)", "destroyBanner()" }, MainActivity.Calls);

        MainActivity.Calls.Clear();
        MainActivity.Present = false;
        foreach (string call in calls) Run("click Constant " + call);
        Assert.Empty(MainActivity.Calls);
    }

    [Fact]
    public void StatusAndRewardAreTheActivitysAnswersAndAreKept()
    {
        Load("Layout");
        var constant = Obj("Constant").GetComponent<Constant>();
        MainActivity.Status = 3;
        Assert.Equal(3, constant.getStatus());
        Assert.Equal(3, constant.nStatus);

        Run("click Constant openVideo 0");
        Assert.True(constant.getReward());
        Assert.True(constant.bReward);
        Assert.False(constant.getReward());
        Assert.False(constant.bReward);
    }
}
