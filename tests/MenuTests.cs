/*
 * Runs the Layout menu through the example's commands and checks what is shown and stored. The
 * tests cover the hand-over from Health, flags reset on entry, top-bar and banner timing, panel
 * swaps with animator bools, click-sound clones, ad calls and coins. Each test starts from the
 * fresh Health scene the base class loads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Game
{
    // The example's start reaches the menu through "Health".
    [Fact]
    public void StartForwardsFromHealthToTheMenu()
    {
        Program.Start();
        Assert.Equal("Layout", Engine.Scene);
        Assert.True(Shown("PlayMenu"));
    }

    [Fact]
    public void HealthLoadsTheMenuOnTheFrameAfterItsStart()
    {
        // The constructor already loaded Health. This reload is applied at the end of the first
        // frame, its script starts in the second, and Layout replaces it only at the end of the
        // third.
        SceneManager.LoadScene("Health");
        Engine.Frame(Program.FrameSeconds);
        Engine.Frame(Program.FrameSeconds);
        Assert.Equal("Health", Engine.Scene);
        Engine.Frame(Program.FrameSeconds);
        Assert.Equal("Layout", Engine.Scene);
    }

    // The menu resets the play modes and shows only the play menu.
    [Fact]
    public void MenuOpensWithOnlyThePlayMenuAndResetModes()
    {
        // These are set before loading, so the menu finds them set when it starts.
        PlayerPrefs.SetInt("QucikBtn", 1);
        PlayerPrefs.SetInt("GameMode", 1);
        PlayerPrefs.SetInt("Off_Hand", 1);
        Load("Layout");
        Assert.Equal(0, Pref("QucikBtn"));
        Assert.Equal(0, Pref("GameMode"));
        Assert.Equal(new[] { true, false, false, false, false, false },
            new[] { "PlayMenu", "StroyMode", "Store", "Options", "Guide", "Credits" }.Select(Shown));
        Assert.All(Enumerable.Range(0, 4), i => Assert.False(Shown("HandAndArrows[" + i + "]")));

        // Off_Hand decides the hands and arrows: 1 hid all four, 0 shows them.
        PlayerPrefs.SetInt("Off_Hand", 0);
        Load("Layout");
        Assert.All(Enumerable.Range(0, 4), i => Assert.True(Shown("HandAndArrows[" + i + "]")));
    }

    [Fact]
    public void TopBarRevealsInStepsAndBannersRotateEveryFourSeconds()
    {
        Load("Layout");
        Assert.True(Shown("TopBarButtons[0]"));
        for (int i = 1; i < 6; i++)
        {
            Assert.False(Shown("TopBarButtons[" + i + "]"));
            // 0.15 s is three frames of 0.05 s, and each such step reveals one more top-bar
            // button.
            Run("wait 0.15");
            Assert.True(Shown("TopBarButtons[" + i + "]"));
        }

        Assert.Empty(Banners());
        // Every 4 s (80 frames) one banner shows, cycling 1, 2, 3, 4 and back to 1, while
        // BannerView[0] stays hidden.
        foreach (int banner in new[] { 1, 2, 3, 4, 1 })
        {
            Run("wait 4");
            Assert.Equal(new[] { banner }, Banners());
        }
    }

    static int[] Banners() => Enumerable.Range(0, 5).Where(i => Shown("BannerView[" + i + "]")).ToArray();

    [Fact]
    public void SaveTimeSurvivesSceneLoads()
    {
        Load("Layout");
        // No builder makes SaveTime, so a script creates it; after two loads, the SaveTime found
        // holds the component IntoAllAD.instance points to.
        Load("1");
        Assert.NotNull(Obj("SaveTime").GetComponent<IntoAllAD>());
        Assert.Same(IntoAllAD.instance, Obj("SaveTime").GetComponent<IntoAllAD>());
    }

    // Play, Story and Store swap after their animation; the others at once.
    [Fact]
    public void PanelsSwapAfterTheirAnimationOrAtOnce()
    {
        Load("Layout");
        Run("click MainMenu StoryBtn");
        // The click only starts the closing animation through the Fwd and Inv bools; the panels
        // swap after half a second of frames.
        Assert.False(Obj("PlayMenu").GetComponent<Animator>().GetBool("Fwd"));
        Assert.True(Obj("PlayMenu").GetComponent<Animator>().GetBool("Inv"));
        Assert.False(Shown("StroyMode"));
        Run("wait 0.5");
        Assert.True(Shown("StroyMode"));
        Assert.False(Shown("PlayMenu"));

        Run("click MainMenu StoreBtn", "wait 0.5");
        Assert.True(Shown("Store"));
        Assert.False(Shown("StroyMode"));
        Run("click MainMenu PlayBtn", "wait 0.5");
        Assert.True(Shown("PlayMenu"));
        Assert.False(Shown("Store"));
        Assert.True(Obj("StroyMode").GetComponent<Animator>().GetBool("Inv"));

        foreach (string panel in new[] { "Option", "Guide", "Credits" })
        {
            Run("click MainMenu " + panel + "Btn");
            Assert.Equal(new[] { panel == "Option", panel == "Guide", panel == "Credits" },
                new[] { "Options", "Guide", "Credits" }.Select(Shown));
            Assert.False(Shown("PlayMenu"));
        }
        // The six clicks leave six SoundClick clones, and the run asked for four icon ads.
        Assert.Equal(6, Engine.Objects.Count(o => o.name == "SoundClick(Clone)"));
        Assert.Equal(new[] { "openIconNative()", "openIconNative()", "openIconNative()", "openIconNative()" }, MainActivity.Calls);
    }

    [Fact]
    public void StoreButtonWithTheStoreOpenOnlyAsksForTheIconAd()
    {
        Load("Layout");
        Run("click MainMenu StoreBtn", "wait 0.5");
        MainActivity.Calls.Clear();
        // Clicking Store again while it is open changes no panel; Options still replaces Store,
        // with one sound clone and one icon-ad call per click.
        Run("click MainMenu StoreBtn", "click MainMenu OptionBtn", "wait 0.5");
        Assert.True(Shown("Options"));
        Assert.False(Shown("Store"));
        Assert.Equal(2, Engine.Objects.Count(o => o.name == "SoundClick(Clone)"));
        Assert.Equal(new[] { "openIconNative()", "openIconNative()" }, MainActivity.Calls);
    }

    // Both quick-play buttons load scene "1" with native ads.
    [Theory]
    [InlineData("Quick_Play", "QucikBtn")]
    [InlineData("QuickPlay", "GameMode")]
    public void QuickPlayLoadsTheMissionSceneWithAds(string button, string flag)
    {
        Load("Layout");
        Run("click MainMenu " + button);
        // The click's own frame ends with the load, so the scene is "1" right after the command.
        Assert.Equal("1", Engine.Scene);
        Assert.Equal(1, Pref(flag));
        Assert.Equal(new[] { "openNative()", "openIconNative()" }, MainActivity.Calls);
    }

    [Fact]
    public void FreeCoinsAdd150()
    {
        PlayerPrefs.SetInt("Money", 10);
        Load("Layout");
        Run("click MainMenu GetSomeMoney");
        // 10 + 150 = 160, and FreeMoney is stored as the string "false", not as an int.
        Assert.Equal(160, Pref("Money"));
        Assert.Equal("false", Engine.Prefs["FreeMoney"]);
    }
}
