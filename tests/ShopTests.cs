/*
 * Tests the in-app purchase and rewarded-ad flows through Purchaser and Heyzapp calls, starting
 * from the Returning profile and reading the balances back with Int. A purchase is paid here after
 * TestStore.PayNextPurchase; without that call, the store declines, as the first test shows. The
 * expected sums build on the Returning balance of 1000 Money.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : Play
{
    [Fact]
    public void APurchaseTheStoreDeclinesGivesNothing()
    {
        // The store's controller is static: as in a new process, it is not yet initialised.
        typeof(Purchaser).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Start(Returning);
        // Called before any frame has run, the purchase fails because the controller is still
        // null.
        Do("call Purchaser Buymix2");
        Assert.True(Said("BuyProductID FAIL. Not initialized."));
        // Two frames later the store is initialised, but with no PayNextPurchase it answers
        // PaymentDeclined, and Money and NoAds stay as they were.
        Do("frames 2", "call Purchaser Buymix2", "frames 1");
        Assert.True(Said("OnPurchaseFailed: FAIL. Product: 'com.cydevia.karma2', PurchaseFailureReason: PaymentDeclined"));
        Assert.Equal(1000, Int("Money"));
        Assert.Equal(0, Int("NoAds"));
    }

    [Fact]
    public void PaidPurchasesAddWhatEachPackHolds()
    {
        Start(Returning);
        Do("frames 2");
        TestStore.PayNextPurchase();
        Do("call Purchaser Buynoads");
        Assert.Equal(1, Int("NoAds"));
        Assert.Equal(1000, Int("Money"));
        // NoAds is cleared so that the mix2 pack can be seen setting it to 1 again.
        PlayerPrefs.SetInt("NoAds", 0);
        TestStore.PayNextPurchase();
        Do("call Purchaser Buymix2");
        // The mix2 pack adds 90000 to the 1000 Money and also sets Kristal, OyunHakki and NoAds;
        // kris150 then raises Kristal from 53 to 83.
        Assert.Equal(91000, Int("Money"));
        Assert.Equal(53, Int("Kristal"));
        Assert.Equal(510, Int("OyunHakki"));
        Assert.Equal(1, Int("NoAds"));
        TestStore.PayNextPurchase();
        Do("call Purchaser Buykris150");
        Assert.Equal(83, Int("Kristal"));
    }

    [Fact]
    public void ACompletedRewardedAdPaysTheRewardOfTheLastButton()
    {
        Start(Returning);
        Do("frames 1", "ad fill", "call Heyzapp Money", "call Heyzapp Kris");
        Assert.True(Said("[ad shown] rewarded video"));
        // An incomplete ad pays nothing: Kristal stays at 3.
        Do("ad incomplete");
        Assert.Equal(3, Int("Kristal"));
        Do("ad fill", "call Heyzapp Money", "call Heyzapp Kris", "ad complete");
        // Money and then Kris were both pressed before the completed ad, yet only Kristal rises by
        // 1, so only the last button pressed is paid.
        Assert.Equal(4, Int("Kristal"));
        Assert.Equal(1000, Int("Money"));
        foreach (var button in new[] { "Money", "OyunHakki", "Nitro", "slowMotion", "OyunIciOyunHakki" })
            Do("ad fill", "call Heyzapp " + button, "ad complete");
        // A single Money reward adds 500, and the slowMotion button credits the Slow balance.
        Assert.Equal(1500, Int("Money"));
        Assert.Equal(16, Int("OyunHakki"));
        Assert.Equal(8, Int("Nitro"));
        Assert.Equal(6, Int("Slow"));
    }
}
