/*
 * Exercises the store opened from the main menu of "Layout" after presetting Money and Gun. Gun
 * counts the guns owned, and the next purchase must be gun Gun+1. Gun n costs 500n, and the
 * balance must exceed that: 500 cannot buy gun one, 3500 cannot buy gun seven, and 3501 can,
 * leaving 1. Out-of-order or insufficient attempts change neither pref. Other tests cover picking
 * a gun, paid ads, and wiping progress with the Delete key.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : Game
{
    /// <summary>
    /// Prefs are set before Load, then the store is opened and given 0.5 seconds.
    /// </summary>
    void OpenStore(int money, int guns = 0)
    {
        PlayerPrefs.SetInt("Money", money);
        PlayerPrefs.SetInt("Gun", guns);
        Load("Layout");
        Run("click MainMenu StoreBtn", "wait 0.5");
    }

    // Buying gun one takes 500, shows its use button, a particle at Parjd and the new balance.
    [Fact]
    public void BuyingGunOneChargesAndShowsIt()
    {
        OpenStore(1000);
        Run("click Store BuyOne");
        Assert.True(Shown("AreYouSureOne"));
        Run("click Store PurchaseOneYes");
        Assert.Equal(500, Pref("Money"));
        Assert.Equal(1, Pref("Gun"));
        Assert.False(Shown("AreYouSureOne"));
        Assert.True(Shown("UseButtonGuns[0]"));
        Assert.False(Shown("DiscriptionAndPrice[0]"));
        Assert.True(Shown("DiscriptionAndPrice[1]"));
        // The purchase particle sits at height 2.
        Assert.Equal(2f, Obj("ParticleBuy(Clone)").transform.position.y);
        // The Money label is refreshed to show the new balance of 500.
        Assert.Equal("当前金币：500", Obj("Money").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void PriceIsFiveHundredPerGunAndNeedsMore()
    {
        OpenStore(500);
        Run("click Store BuyOne");
        Assert.False(Shown("AreYouSureOne"));
        Assert.True(Shown("InsufficientBalancePopup"));
        Run("click Store CancelInsuffientPopup");
        Assert.False(Shown("InsufficientBalancePopup"));

        OpenStore(3500);
        Run("click Store BuySeven");
        Assert.True(Shown("InsufficientBalancePopup"));
        OpenStore(3501, 6);
        Run("click Store BuySeven");
        Assert.True(Shown("AreYouSureSeven"));
        Run("click Store PurchaseSevenYes");
        Assert.Equal(1, Pref("Money"));
        Assert.Equal(7, Pref("Gun"));
        Assert.All(Enumerable.Range(0, 7), i => Assert.True(Shown("UseButtonGuns[" + i + "]")));
    }

    [Fact]
    public void GunsMustBeBoughtInOrder()
    {
        OpenStore(5000);
        // With no guns owned, gun two is refused: SequencePanel shows and nothing is charged.
        Run("click Store BuyTwo", "click Store PurchaseTwoYes");
        Assert.True(Shown("SequencePanel"));
        Assert.Equal(5000, Pref("Money"));
        Assert.Equal(0, Pref("Gun"));
        // The sequence notice hides by itself after 2 seconds.
        Run("wait 2");
        Assert.False(Shown("SequencePanel"));

        // Confirm buttons work without the Buy dialog. The first buys gun one for 500; the second
        // is refused, since gun one is already owned.
        Run("click Store PurchaseOneYes", "click Store PurchaseOneYes");
        Assert.Equal(4500, Pref("Money"));
        Assert.True(Shown("SequencePanel"));
        Run("click Store DownSequencePanel");
        Assert.False(Shown("SequencePanel"));
        // Gun two then costs 1000, taking 4500 to 3500.
        Run("click Store PurchaseTwoYes");
        Assert.Equal(2, Pref("Gun"));
        Assert.Equal(3500, Pref("Money"));

        // Refusals: gun three with none owned, gun three with five already owned, and gun seven
        // with one owned.
        foreach (var (guns, button) in new[] { (0, "PurchaseThreeYes"), (5, "PurchaseThreeYes"), (1, "PurchaseSevenYes") })
        {
            OpenStore(5000, guns);
            Run("click Store " + button);
            Assert.True(Shown("SequencePanel"));
            Assert.Equal(guns, Pref("Gun"));
            Assert.Equal(5000, Pref("Money"));
        }
    }

    [Fact]
    public void CancellingAPurchaseChangesNothing()
    {
        OpenStore(1000);
        Run("click Store BuyOne", "click Store CancelPurchaseOneNo");
        Assert.False(Shown("AreYouSureOne"));
        Assert.Equal(1000, Pref("Money"));
        Assert.Equal(0, Pref("Gun"));
    }

    // Picking a gun stores it and opens the mission panel.
    [Theory]
    [InlineData("UseThreeGun", 3)]
    [InlineData("BuyUseFirst", 0)]
    public void PickingAGunOpensTheMissionPanel(string button, int gun)
    {
        // UseGun is preset to 9, so the assert shows each button overwrites it: UseThreeGun stores
        // 3 and BuyUseFirst stores 0.
        OpenStore(0, 7);
        PlayerPrefs.SetInt("UseGun", 9);
        Run("click Store " + button);
        Assert.Equal(gun, Pref("UseGun"));
        Assert.True(Shown("StroyMode"));
        Assert.False(Shown("Store"));
    }

    // An ad asks the activity for a video, and each success pays 500.
    [Fact]
    public void EachWatchedAdPays500()
    {
        OpenStore(0);
        MainActivity.Calls.Clear();
        // Each openvideo logs openVideo(0). Each SuccessADS adds 500, so two take 0 to 1000.
        Run("click Store openvideo", "click Store SuccessADS", "click Store openvideo", "click Store SuccessADS");
        Assert.Equal(new[] { "openVideo(0)", "openVideo(0)" }, MainActivity.Calls);
        Assert.Equal(1000, Pref("Money"));
    }

    // The Delete key wipes progress only while the store shows.
    [Fact]
    public void DeleteKeyWipesProgressOnlyInTheStore()
    {
        PlayerPrefs.SetInt("DoneMission", 3);
        Load("Layout");
        // Outside the store the key leaves DoneMission at 3. Inside the store it empties every
        // pref.
        Run("key Delete");
        Assert.Equal(3, Pref("DoneMission"));
        Run("click MainMenu StoreBtn", "wait 0.5", "key Delete");
        Assert.Empty(Engine.Prefs);
    }
}
