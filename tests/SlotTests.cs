/*
 * Checks the slot game of scene 2 through GameManager and SlotController. It covers which reel
 * orders and background are live, when bonus and coin counts start the coin round, and how a coin
 * or free-spin round ends, pays and returns. Timed steps run through Wait on the host loop, and
 * both singletons are read at each use.
 */
using Mirelix;
using UnityEngine;
using Xunit;

public class SlotTests : GameTest
{
    static GameManager Game => GameManager.Instance;
    static SlotController Slot => SlotController.Instance;

    /// <summary>
    /// Relies on GameObject.Find, which in Unity finds only active objects, so a hidden background
    /// counts as not shown.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name);

    /// <summary>
    /// Compares the symbol orders of the five reels by reference, not by content.
    /// </summary>
    static void AssertReels(SlotGroupBehavior[] set)
    {
        for (int i = 0; i < 5; i++)
            Assert.Same(set[i].symbOrder, Slot.slotGroupsBeh[i].symbOrder);
    }

    [Fact]
    public void StartTakesTheLiveReelsWithTheDefaultOrderAndEachBackgroundShowsAlone()
    {
        Load(2);
        // The controller's reel array itself is expected to be the manager's main set.
        Assert.Same(Slot.slotGroupsBeh, Game.MainSelective);
        AssertReels(Game.DefaultSlotBehaviour);
        Game.Access_Background_FreeSpins();
        Assert.Equal((false, true, false), (Shown("Background_Default"), Shown("Background_FreeSpins"), Shown("Background_CoinSpin")));
    }

    [Fact]
    public void TheFifthBonusStartsTheDirectCoinRoundOnce()
    {
        Load(2);
        // Four bonuses leave the panel closed. The fifth opens the coin round with 3 spins and
        // reel orders from the coin set.
        for (int i = 0; i < 4; i++)
            Game.Function_CountBonus();
        Assert.False(Game.ActivatorPanel.activeSelf);
        Game.Function_CountBonus();
        Assert.True(Game.ActivatorPanel.activeSelf && Shown("Background_CoinSpin") && !Shown("Background_Default"));
        Assert.Equal(3, Slot.coinSpinsLeft);
        Assert.All(Slot.slotGroupsBeh, reel => Assert.Contains(Game.CoinSelectionBehaviour, coin => coin.symbOrder == reel.symbOrder));
        // With no coin spins left, a sixth bonus must not restart the round: the spins stay 0 and
        // the direct start is logged only once.
        Slot.coinSpinsLeft = 0;
        Game.Function_CountBonus();
        Assert.Equal((0, 1), (Slot.coinSpinsLeft, Printed("direct coin system")));
    }

    [Fact]
    public void PastTheCoinCountTheCoinRoundStartsFromFreeSpinsAndStopsCounting()
    {
        Load(2);
        // Five coin counts do nothing, and the sixth starts the round from free spins.
        for (int i = 0; i < 5; i++)
            Game.Function_CountCoinss();
        Assert.False(Game.ActivatorPanel.activeSelf);
        Game.Function_CountCoinss();
        Assert.True(Game.islongFreeSpin && Game.ActivatorPanel.activeSelf && Shown("Background_CoinSpin"));
        Assert.Equal(3, Slot.coinSpinsLeft);
        // A seventh count is not added, so the running number stays 6. The direct start afterwards
        // leaves its flag false.
        Game.Function_CountCoinss();
        Assert.Equal(6, Game.runningCoinNumber);
        Game.Calling_Directly_CoinSystem();
        Assert.False(Game.isDirectlyCoinFreeSpin);
    }

    [Fact]
    public void TheCoinRowWrapsToZeroPastFive()
    {
        Load(2);
        // Six row steps go past five, and the next coin count is expected to reset the row to 0.
        for (int i = 0; i < 6; i++)
            Game.AddEx_pnus();
        Game.Function_CountCoinss();
        Assert.Equal(0, Game.ExpNumber);
    }

    [Fact]
    public void TheDirectRoundEndShowsTheWinForTheHoldTimeThenPaysAndGoesBackToDefault()
    {
        Load(2);
        // Setting the threshold to 1 lets a single bonus start the direct round.
        Game.Bonus_ActiveNumber = 1;
        Game.Function_CountBonus();
        Game.AddEx_pnus();
        NewCoinSlot.instance.ActiveSlots(0, "500");
        // Ending the round shows 500 at once but pays it only when the panel closes. The balance
        // is still 1000 at 2.9 s and 1500 by 3.1 s.
        Game.CallingRuningFile();
        Assert.Contains("WinningAmountText text: 500", Output);
        Assert.Contains("sound WinSound played", Output);
        Wait(2.9f);
        Assert.True(Shown("WinningAmountPanel"));
        Assert.Equal(1000, SlotPlayer.Instance.Coins);
        Wait(0.2f);
        Assert.False(Shown("WinningAmountPanel") || Game.ActivatorPanel.activeSelf);
        Assert.True(Shown("Background_Default"));
        Assert.Equal(1500, SlotPlayer.Instance.Coins);
    }

    [Fact]
    public void ACoinRoundInsideFreeSpinsEndsBackInTheSpinsThatWereLeft()
    {
        Load(2);
        Game.RecallingFreeSpins();
        Slot.freeSpinsLeft = 2;
        // With the coin threshold at 0, one count starts the coin round, and the free spins are
        // expected to drop to 0 during it.
        Game.Coin_ActiveCount = 0;
        Game.Function_CountCoinss();
        Assert.Equal(0, Slot.freeSpinsLeft);
        Game.Bonus_ActiveNumber = 1;
        Game.Function_CountBonus();
        // Ending the round returns, after the 3 s panel, to free spins with the free-spin reels
        // and the 2 spins restored.
        Game.CallingRuningFile();
        Wait(3.1f);
        Assert.True(Game.Camefromlongroute && Shown("Background_FreeSpins"));
        AssertReels(Game.FreeSpinBehaviour);
        Assert.Equal(2, Slot.freeSpinsLeft);
    }

    [Fact]
    public void FreeSpinsWithoutACoinRoundEndThroughTheFeatureWinAndNoRoundDoesNothing()
    {
        Load(2);
        // With no round running, ending it shows no win panel.
        Game.CallingRuningFile();
        Wait(3.1f);
        Assert.Equal(0, Printed("WinningAmountPanel shown"));
        Game.RecallingFreeSpins();
        // Inside free spins the win panel shows at once and the spins are zeroed. By 3.1 s the
        // panel is gone and the default game is back.
        Game.CallingRuningFile();
        Assert.True(Shown("WinningAmountPanel"));
        Assert.Equal(0, Slot.freeSpinsLeft);
        Wait(3.1f);
        Assert.False(Shown("WinningAmountPanel") || Game.islongterm);
        Assert.True(Shown("Background_Default"));
    }

    [Fact]
    public void FreeSpinsStartWithFourToSevenSpinsAndResumeOnlyWithSpinsLeft()
    {
        Load(2);
        Game.RecallingFreeSpins();
        // The starting count is random, from 4 to 7 inclusive, and is copied to both the
        // controller's total and its spins left.
        Assert.InRange(Game.TotalFreeSpin, 4, 7);
        Assert.Equal((Game.TotalFreeSpin, Game.TotalFreeSpin), (Slot.freeSpinsTotal, Slot.freeSpinsLeft));
        Assert.True(Shown("Background_FreeSpins"));
        AssertReels(Game.FreeSpinBehaviour);
        // Calling the free system afterwards is expected to restore the default background and
        // reels and clear islongterm.
        Game.Calling_FreeSystem();
        Assert.True(Shown("Background_Default") && !Game.islongterm);
        AssertReels(Game.DefaultSlotBehaviour);
    }

    [Fact]
    public void ALineButtonTouchTogglesItsLineAndAnUnwiredButtonIsIgnored()
    {
        Load(2);
        ICustomMessageTarget button = GameObject.Find("LineButton2").GetComponent<AddButtonBehavior>();
        // Line2 starts shown, and each touch flips it.
        button.PointerDown(new TouchPadEventArgs());
        Assert.False(Shown("Line2"));
        button.PointerDown(new TouchPadEventArgs());
        Assert.True(Shown("Line2"));
        // A button on a bare object must ignore the touch without throwing.
        new GameObject().AddComponent<AddButtonBehavior>().PointerDown(new TouchPadEventArgs());
    }
}
