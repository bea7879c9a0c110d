/*
 * Runs mission scene "1" with the Mission and QucikBtn prefs preset, and clears the activity call
 * log after each load. The tests cover the objective chains of missions one to four, the success
 * panel's pay and progress, the failure panel and its timing, the ad message and the free gun
 * panel. Steps are text commands passed to Run: touches between two objects, clicks, and waits in
 * seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Game
{
    /// <summary>
    /// QucikBtn set to 1 marks quick play; the Theory below shows that quick play then records no
    /// progress.
    /// </summary>
    void Play(int mission, int quick = 0)
    {
        PlayerPrefs.SetInt("Mission", mission);
        PlayerPrefs.SetInt("QucikBtn", quick);
        Load("1");
        MainActivity.Calls.Clear();
    }

    /// <summary>
    /// Matches names exactly, so spawned copies are counted under their "(Clone)" names.
    /// </summary>
    static int Count(string name) => Engine.Objects.Count(o => o.name == name);

    // Mission one: the pickups are taken and destroyed, and the girl's pickup brings the heli.
    [Fact]
    public void MissionOnePickupsBringTheHeli()
    {
        Play(1);
        // Touching the heli before the girl's pickup leaves it hidden.
        Run("touch Player uh60-off", "touch Player Star-Cube");
        Assert.Null(Obj("Star-Cube"));
        Assert.False(Shown("uh60-off"));
        Run("touch Player Star-Cube-Girl");
        Assert.Null(Obj("Star-Cube-Girl"));
        Assert.True(Shown("uh60-off"));
        Assert.True(Shown("Mission_one_B_Popup"));
        Assert.False(Shown("Mission_one_A_Popup"));
        // One particle is spawned for each of the two pickups taken.
        Assert.Equal(2, Count("Particale_Star(Clone)"));
    }

    [Fact]
    public void MissionTwoPlantsTheBombThenSucceedsAfterTheCutscene()
    {
        Play(2);
        // The first Buliding touch comes before the bomb is carried and plants nothing; the one
        // below plants it.
        Run("touch Player Buliding", "touch Player Bomb_In_Ground");
        Assert.False(Shown("Bomb_In_Ground"));
        Assert.True(Shown("C4_Bomb_In_Hand"));
        Assert.True(Shown("Mission_two_B_Popup"));
        Run("touch Player Buliding");
        Assert.True(Shown("C4_Bomb_In_Building"));
        Assert.False(Shown("C4_Bomb_In_Hand"));
        Assert.True(Shown("Mission2_CutSceneoBJ"));
        // Success appears 4 seconds after planting: absent at 3.9, present after 0.1 more.
        Run("wait 3.9");
        Assert.False(Shown("MissionSuccessPanel"));
        Run("wait 0.1");
        Assert.True(Shown("MissionSuccessPanel"));
        Assert.True(Shown("Mission_two_B_Popup"));
    }

    [Fact]
    public void MissionThreeMapsGoInOrderAndTheLastPopupHides()
    {
        Play(3);
        // 3_Map touched out of order does not bring up 4_Map.
        Run("touch Player 3_Map");
        Assert.False(Shown("4_Map"));
        Run("touch Player 1_Map", "touch Player 2_Map", "touch Player 3_Map");
        Assert.True(Shown("Mission_three_B_Popup"));
        Run("touch Player 4_Map");
        Assert.True(Shown("Mission_three_C_Popup"));
        // The fourth map hides all four maps, 1_Map to 4_Map.
        Assert.All(Enumerable.Range(1, 4), i => Assert.False(Shown(i + "_Map")));
        Run("wait 4");
        Assert.True(Shown("MissionSuccessPanel"));
        Assert.False(Shown("Mission_three_C_Popup"));
    }

    [Fact]
    public void MissionFourKeyOpensTheDoorToThePoint()
    {
        Play(4);
        Run("touch Player KeyMissionFour");
        Assert.False(Shown("KeyMissionFour"));
        Assert.True(Shown("DoorMissionFour"));
        // The door's Animator stays off until the door is touched after the key.
        Assert.False(Obj("Door").GetComponent<Animator>().enabled);
        Run("touch Player DoorMissionFour");
        Assert.True(Obj("Door").GetComponent<Animator>().enabled);
        Assert.True(Shown("Mission_Four_C_Popup"));
        Run("touch Player PointMissionFour", "wait 1");
        Assert.True(Shown("MissionSuccessPanel"));
        Assert.True(Shown("Mission_Four_C_Popup"));
    }

    // The success panel pays and records progress; Next replays scene "1" outside quick play.
    [Fact]
    public void SuccessPaysRecordsTheMissionAndNextReplays()
    {
        Play(1);
        // Success needs the girl object, not the player, to touch the heli, then 3 seconds. Money
        // goes from 0 to 500, and the Mission pref moves on to 2.
        Run("touch Player Star-Cube-Girl", "touch Girl-Mission1 uh60-off", "wait 3");
        Assert.True(Shown("MissionSuccessPanel"));
        Assert.Null(Obj("Inven"));
        Assert.Equal(500, Pref("Money"));
        Assert.Equal(1, Pref("DoneMission"));
        Assert.Equal(2, Pref("Mission"));

        // Next clears quick play back to 0 before reloading.
        PlayerPrefs.SetInt("QucikBtn", 1);
        Run("click MissionSuccessPanel Next");
        Assert.Equal(0, Pref("QucikBtn"));
        Assert.Equal("1", Engine.Scene);
        Assert.NotNull(Obj("Inven"));
        // The log was last cleared in Play, so it holds two openNative/openIconNative pairs,
        // covering success and Next.
        Assert.Equal(new[] { "openNative()", "openIconNative()", "openNative()", "openIconNative()" }, MainActivity.Calls);
    }

    /// <summary>
    /// Outside quick play DoneMission becomes the mission number, and Mission advances only from 4,
    /// which goes to 5; 5 and 7 stay put. In quick play, mission 3 pays 500 but DoneMission stays 0
    /// and Mission stays 3.
    /// </summary>
    [Theory]
    [InlineData(4, 0, 4, 5)]
    [InlineData(5, 0, 5, 5)]
    [InlineData(7, 0, 7, 7)]
    [InlineData(3, 1, 0, 3)]
    public void SuccessMovesTheMissionOnOutsideQuickPlay(int mission, int quick, int done, int next)
    {
        Play(mission, quick);
        Run("touch Player Star-Cube-Girl", "touch Girl-Mission1 uh60-off", "wait 3");
        Assert.Equal(500, Pref("Money"));
        Assert.Equal(done, Pref("DoneMission"));
        Assert.Equal(next, Pref("Mission"));
    }

    [Fact]
    public void SuccessMenuReturnsToTheMenu()
    {
        Play(1);
        Run("touch Player Star-Cube-Girl", "touch Girl-Mission1 uh60-off", "wait 3");
        MainActivity.Calls.Clear();
        Run("click MissionSuccessPanel menu");
        Assert.Equal("Layout", Engine.Scene);
        Assert.Equal(new[] { "openNative()", "openIconNative()" }, MainActivity.Calls);
    }

    // Failure plays the death sound, then shows the failure panel with native ads.
    [Fact]
    public void FailureShowsThePanelAfterThreeSeconds()
    {
        Play(1);
        // The damage click spawns one RecieveDamge copy, and the fail click spawns one DeathSound
        // copy.
        Run("click Player OnRecieveDamge", "click Player MissionfAIL");
        Assert.Equal(1, Count("RecieveDamge(Clone)"));
        Assert.Equal(1, Count("DeathSound(Clone)"));
        // The panel appears 3 seconds after failing: not at 2.9, but at 3.0.
        Run("wait 2.9");
        Assert.False(Shown("MissionPanel"));
        Run("wait 0.1");
        Assert.True(Shown("MissionPanel"));
        Assert.Equal(new[] { "openNative()", "openIconNative()" }, MainActivity.Calls);
    }

    [Fact]
    public void OnlyTheGirlReachingTheHeliSucceeds()
    {
        Play(1);
        // The player touching the heli never triggers success. The girl's touch starts the 3
        // seconds.
        Run("touch Player Star-Cube-Girl", "touch Player uh60-off", "wait 3");
        Assert.False(Shown("MissionSuccessPanel"));
        Run("touch Girl-Mission1 uh60-off", "wait 2.9");
        Assert.False(Shown("MissionSuccessPanel"));
        Run("wait 0.1");
        Assert.True(Shown("MissionSuccessPanel"));
    }

    // The failure panel destroys Inven; menu and retery leave the scene.
    [Fact]
    public void GameOverMenuReturnsToTheMenuWithTheNativeAd()
    {
        Play(1);
        // The failure panel's menu button makes only openNative, unlike the success menu's pair.
        Run("click Player MissionfAIL", "wait 3");
        Assert.Null(Obj("Inven"));
        MainActivity.Calls.Clear();
        Run("click MissionPanel menu");
        Assert.Equal("Layout", Engine.Scene);
        Assert.Equal(new[] { "openNative()" }, MainActivity.Calls);
    }

    [Fact]
    public void GameOverReteryReloadsTheMission()
    {
        Play(1);
        // The Star-Cube taken before failing is back after retery, so the scene restarted.
        Run("touch Player Star-Cube", "click Player MissionfAIL", "wait 3", "click MissionPanel retery");
        Assert.Equal("1", Engine.Scene);
        Assert.NotNull(Obj("Star-Cube"));
        Assert.False(Shown("MissionPanel"));
    }

    // The ad message's OK records the choice; back shows the game over.
    [Fact]
    public void AdMessageOkRecordsAndBackShowsTheGameOver()
    {
        Play(1);
        // OK stores ADSMessage as 1 and hides the message without showing the game over.
        Run("click Player GetADSMessage", "click ADSMessage BtnOk");
        Assert.Equal(1, Pref("ADSMessage"));
        Assert.False(Shown("ADSMessage"));
        Assert.False(Shown("MissionPanel"));

        // Back shows MissionPanel and removes Inven, as failing does.
        Run("click Player GetADSMessage", "click ADSMessage BtnBack");
        Assert.False(Shown("ADSMessage"));
        Assert.True(Shown("MissionPanel"));
        Assert.Null(Obj("Inven"));
    }

    // Both buttons hide the free gun panel and grant nothing.
    [Theory]
    [InlineData("GetFreeGun")]
    [InlineData("BtnBack")]
    public void FreeGunPanelHides(string button)
    {
        // The free gun panel lives in "Layout", and neither button writes a Gun pref.
        Load("Layout");
        Run("click FreeGun " + button);
        Assert.False(Shown("FreeGun"));
        Assert.False(Engine.Prefs.ContainsKey("Gun"));
    }
}
