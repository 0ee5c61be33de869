/*
 * Checks the shop of scene 2: the one-time starting balance, which buttons show with and without
 * purchases, and how a purchase or bought spins change the game.
 */
using Mirelix;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    static Shop_Data_File Shop => Loaded<Shop_Data_File>();

    [Fact]
    public void TheFirstLaunchEverPaysTheStartingAmountOnceAndShowsTheShopButton()
    {
        Load(2);
        Assert.Equal(1000, SlotPlayer.Instance.Coins);
        Assert.True(Shop.ShopButton.activeSelf && !Shop.CollectButton.activeSelf && !Shop.CreditButton.activeSelf);
        // The base constructor clears the first-access and balance keys, so the first load pays
        // 1000. Loading again in the same test must not pay a second time.
        Load(2);
        Assert.Equal(1000, SlotPlayer.Instance.Coins);
        Shop.OpenShopPanel();
        Assert.True(Shop.ShopPanel.activeSelf);
        Shop.BackButtonFromShop();
        Assert.False(Shop.ShopPanel.activeSelf);
    }

    [Fact]
    public void WithoutPurchasesCollectAndCreditShowAndNothingIsPaid()
    {
        // Host.Load is used instead of Load so that the flag is set before the first frame runs
        // the Starts.
        Host.Load(2);
        Shop.ISREQUIREDIAP = false;
        Host.Frame(Step);
        Assert.True(Shop.CollectButton.activeSelf && Shop.CreditButton.activeSelf && !Shop.ShopButton.activeSelf);
        Assert.Equal(0, SlotPlayer.Instance.Coins);
    }

    [Fact]
    public void APurchaseAddsToTheBalanceAndBoughtSpinsStartAndCloseTheShop()
    {
        Load(2);
        // 1000 starting coins plus 250 bought gives 1250.
        Shop.IAPBUTTONAMOUNTSUCESS(250);
        Assert.Equal(1250, SlotPlayer.Instance.Coins);
        Shop.OpenShopPanel();
        // Ten bought spins set both the total and the spins left, show the free-spin background
        // and close the shop.
        Shop.AddFreeSpin(10);
        Assert.Equal((10, 10), (GameManager.Instance.TotalFreeSpin, SlotController.Instance.freeSpinsLeft));
        Assert.True(GameManager.Instance.BackGround_FreeSpins.activeSelf && !Shop.ShopPanel.activeSelf);
    }
}
