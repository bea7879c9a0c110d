/*
 * Drives the story-mode mission list in scene "Layout" through text steps passed to Run. Each test
 * first sets DoneMission and ZombieCount, then loads the scene and opens the list. The tests check
 * which missions may start, the locked notice, and the star rating that the list writes for the
 * mission last done.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionSelectionTests : Game
{
    /// <summary>
    /// Both prefs are written before Load, and the 0.5 second wait follows the story button click,
    /// before any mission button is pressed.
    /// </summary>
    void OpenMissions(int done, int zombies = 0)
    {
        PlayerPrefs.SetInt("DoneMission", done);
        PlayerPrefs.SetInt("ZombieCount", zombies);
        Load("Layout");
        Run("click MainMenu StoryBtn", "wait 0.5");
    }

    /// <summary>
    /// Counts shown star objects for one mission. For "One" it checks MissionOneStars[0], [1] and
    /// [2], so the result is 0 to 3.
    /// </summary>
    static int StarsShown(string mission) => Enumerable.Range(0, 3).Count(i => Shown("Mission" + mission + "Stars[" + i + "]"));

    // Mission one always starts; a later one needs the one before it done.
    [Fact]
    public void MissionOneStartsWithNativeAds()
    {
        OpenMissions(0);
        // Clearing after the list opens leaves only the ad calls made by the mission click itself.
        MainActivity.Calls.Clear();
        Run("click StroyMode MissionOne");
        Assert.Equal("1", Engine.Scene);
        Assert.Equal(1, Pref("Mission"));
        Assert.Equal(new[] { "openNative()", "openIconNative()" }, MainActivity.Calls);
    }

    /// <summary>
    /// Six and Ten stay locked even with DoneMission at 10, so for them done-count alone does not
    /// unlock.
    /// </summary>
    [Theory]
    [InlineData("Two", 0)]
    [InlineData("Five", 3)]
    [InlineData("Six", 10)]
    [InlineData("Ten", 10)]
    public void LockedMissionShowsTheNoticeForTwoSeconds(string mission, int done)
    {
        OpenMissions(done);
        Run("click StroyMode Mission" + mission);
        Assert.Equal("Layout", Engine.Scene);
        Assert.True(Shown("ClearPreviousMission"));
        Run("wait 2");
        Assert.False(Shown("ClearPreviousMission"));
        // The Mission pref is never written for a locked click.
        Assert.Equal(0, Pref("Mission"));
    }

    [Theory]
    [InlineData("Two", 1, 2)]
    [InlineData("Five", 4, 5)]
    public void MissionOpensOnceTheOneBeforeIsDone(string mission, int done, int number)
    {
        OpenMissions(done);
        Run("click StroyMode Mission" + mission);
        Assert.Equal("1", Engine.Scene);
        Assert.Equal(number, Pref("Mission"));
    }

    // The mission just done is rated by ZombieCount against its bar.
    [Theory]
    [InlineData("One", 1, 2)]
    [InlineData("Two", 2, 3)]
    [InlineData("Three", 3, 4)]
    [InlineData("Four", 4, 7)]
    [InlineData("Five", 5, 20)]
    [InlineData("Six", 6, 2)]
    [InlineData("Ten", 10, 2)]
    public void DoneMissionIsRatedAgainstItsBar(string mission, int done, int bar)
    {
        // ZombieCount equal to the bar gives three stars, stored as 1; one less gives two, stored
        // as 2. For Four, 7 stores 1 and 6 stores 2.
        OpenMissions(done, bar);
        Assert.Equal(1, Pref("Mission" + mission + "ThreeStars"));
        Assert.Equal(3, StarsShown(mission));

        // Wiping prefs drops the rating just stored, because a stored rating is kept on reopening.
        PlayerPrefs.DeleteAll();
        OpenMissions(done, bar - 1);
        Assert.Equal(2, Pref("Mission" + mission + "ThreeStars"));
        Assert.Equal(2, StarsShown(mission));
    }

    [Fact]
    public void StoredRatingsAreKeptAndOtherMissionsStayUnrated()
    {
        // A preset 2 survives even though 50 zombies exceeds mission one's bar of 2.
        PlayerPrefs.SetInt("MissionOneThreeStars", 2);
        OpenMissions(1, 50);
        Assert.Equal(2, Pref("MissionOneThreeStars"));
        Assert.Equal(2, StarsShown("One"));
        Assert.Equal(0, Pref("MissionTwoThreeStars"));
        Assert.Equal(0, StarsShown("Two"));

        // After zeroing the pref and reopening, the stars on screen still show two.
        PlayerPrefs.SetInt("MissionOneThreeStars", 0);
        PlayerPrefs.SetInt("DoneMission", 2);
        Run("click MainMenu PlayBtn", "wait 0.5", "click MainMenu StoryBtn", "wait 0.5");
        Assert.Equal(0, Pref("MissionOneThreeStars"));
        Assert.Equal(2, StarsShown("One"));
    }
}
