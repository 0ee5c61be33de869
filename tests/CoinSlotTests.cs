/*
 * Drives the coin-slot panel of scene 2 directly. It checks which cells show, how rewards and the
 * coin count add up, when the coin spins are renewed, and when a jackpot is shown.
 */
using Mirelix;
using UnityEngine;
using Xunit;

public class CoinSlotTests : GameTest
{
    /// <summary>
    /// Read at each use rather than stored, so it follows whichever instance is current after each
    /// Load.
    /// </summary>
    static NewCoinSlot Coins => NewCoinSlot.instance;

    [Fact]
    public void ACoinShowsInItsRowAddsItsRewardOnceAndRenewsTheSpinsWhileThePanelIsOpen()
    {
        Load(2);
        GameManager.Instance.ExpNumber = 1;
        Coins.ActiveSlots(0, "500");
        Assert.True(Coins.Line1[0].gameObject.activeSelf);
        Assert.Same(Coins.collection[4], Coins.Line1[0].sprite);
        // Cells 0, 0 and 1 give a count of 2, so the repeat of cell 0 is neither counted nor paid
        // again, and the total stays 500.
        Coins.ActiveSlots(0, "500");
        Coins.ActiveSlots(1, "50");
        Assert.Equal((500, 2), (Coins.amountadd, Coins.Coincountdetail));
        Assert.Equal(0, SlotController.Instance.coinSpinsLeft);
        // With the panel closed the spins stay at 0. Once it is open, the next coin is expected to
        // renew them to 3, and "Major" adds 50000, for 500 + 50000 = 50500.
        GameManager.Instance.ActivatorPanel.SetActive(true);
        Coins.ActiveSlots(2, "Major");
        Assert.Equal((50500, 3), (Coins.amountadd, SlotController.Instance.coinSpinsLeft));
        Coins.ResetThevalue();
        Assert.False(Coins.Line1[0].gameObject.activeSelf);
        Assert.Equal((0, 0, 0), (Coins.amountadd, Coins.Coincountdetail, Coins.DataList.Count));
        // Cell 0 pays 500 again after the reset, so the reset also forgets which cells were
        // filled.
        Coins.ActiveSlots(0, "500");
        Assert.Equal(500, Coins.amountadd);
    }

    [Fact]
    public void TheFifteenthCoinEndsTheSpinsAndShowsTheChosenJackpotOnce()
    {
        Load(2);
        Coins.SF = NewCoinSlot.SelectionFiles.ShowMinorJackpot;
        GameManager.Instance.ActivatorPanel.SetActive(true);
        GameManager.Instance.ExpNumber = 0;
        // Clears any value left under this key by an earlier test, since the stored preferences
        // are shared.
        PlayerPrefs.DeleteKey("save00");
        Coins.ActiveSlots(0, "100");
        // Row 0, cell 0 is recorded as "00", yet no Cell0 line is printed for it.
        Assert.Equal("00", Coins.DataList[0]);
        Assert.DoesNotContain("Cell0 shown", Output);
        // One coin in row 0 plus three per row for rows 1 to 4 makes 13. Row 5 therefore stops
        // after cells 0 and 1, which give the fifteenth coin.
        for (int row = 1; row <= 5; row++)
        {
            GameManager.Instance.ExpNumber = row;
            for (int cell = 0; cell < 3 && Coins.DataList.Count < 15; cell++)
                Coins.ActiveSlots(cell, "100");
        }
        Assert.Equal(0, SlotController.Instance.coinSpinsLeft);
        Assert.Equal((1, 0), (Printed("MinorJackpot shown"), Printed("MajorJackpot shown")));
        // A coin after the fifteenth must not show the jackpot a second time.
        Coins.ActiveSlots(2, "100");
        Assert.Equal(1, Printed("MinorJackpot shown"));
    }
}
