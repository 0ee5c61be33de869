/*
 * Holds the slot game's mode state and switches between the default game, free spins and the coin
 * round. Each switch shows one background and copies reel symbol orders into the live reels taken
 * from SlotController at Start. Function_CountBonus and Function_CountCoinss count hits and enter
 * the coin round once their thresholds are passed, while the flags isDirectlyCoinFreeSpin,
 * islongterm and islongFreeSpin record how that round was entered. CallingRuningFile ends a coin
 * round: it shows NewCoinSlot's win, pays it to SlotPlayer and returns to the default game or to
 * the free spins that were running.
 */
using Mirelix;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Reel sets that SetSlotselection copies into the live reels.
    /// </summary>
    public enum Slotselection { Default, Freespin, CoinsFreeSpin}

    /// <summary>
    /// Awake sets this with no duplicate check, so each GameManager that wakes replaces the
    /// previous one.
    /// </summary>
    public static GameManager Instance;
    [Header("BackGround")]
    public GameObject Background_Default_game, BackGround_FreeSpins, Background_CoinSpin;
    public GameObject ActivatorPanel;
    [Space(5f)]
    [Header("Bonus Count systme")]
    public int Bonus_ActiveNumber = 5;
    [Space(5f)]
    [Header("Coins Count systme")]
    public int Coin_ActiveCount = 5;
    [Space(5f)]
    [Header("Calling Function")]
    [Space(5f)]
    public bool isDirectlyCoinFreeSpin;
    /// <summary>
    /// islongterm marks a free-spin session, islongFreeSpin a coin round entered during it, and
    /// Camefromlongroute that such a coin round has ended back into free spins.
    /// </summary>
    public bool islongterm, islongFreeSpin, Camefromlongroute;
    /// <summary>
    /// ExpNumber picks which of NewCoinSlot's rows receives coins; it rises through AddEx_pnus and
    /// wraps to 0 once past 5. Calling_FreeSystem reads RestFreeSpins and Calling_DefaultSystem
    /// clears it.
    /// </summary>
    public int runningBonusNumber, runningCoinNumber, RestFreeSpins, TotalFreeSpin, ExpNumber;
    [Header("TIME FOR WINNING PANEL")]
    public float WinningpanelHoldingTime = 3f;
    [Header("Slot Selection")]
    [Header("ALL File Symbols Should be 45 ")]
    [Header("Main Selective not define by you  ")]
    public Mirelix.SlotGroupBehavior[] MainSelective;
    [Space(5f)]
    [Header("MIN OR MAX FREE SPIN GET ")]
    [Space(5f)]
    public int MinSpin = 4, MaxSpin = 8;
    [Space(5f)]
    [Header("Screen first default function  ")]
    public Mirelix.SlotGroupBehavior[] DefaultSlotBehaviour;
    [Space(5f)]
    [Header("Second Screen with some number of free spin  ")]
    public Mirelix.SlotGroupBehavior[] FreeSpinBehaviour;
    [Space(5f)]
    [Header("third  Screen with 3 free spin  ")]
    public Mirelix.SlotGroupBehavior[] CoinSelectionBehaviour;


    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Needs SlotController.Instance to exist already; the five-step loops in SetSlotselection
        // index these groups.
        MainSelective = SlotController.Instance.slotGroupsBeh;
        SetSlotselection(Slotselection.Default);
    }

    public void Access_background_default()
    {
        DisableAllBackgrounds();
        Background_Default_game.gameObject.SetActive(true);
    }
    public void Access_Background_FreeSpins()
    {
        DisableAllBackgrounds();
        BackGround_FreeSpins.gameObject.SetActive(true);
    }
    public void Access_Background_CoinSpins()
    {
        DisableAllBackgrounds();
        Background_CoinSpin.gameObject.SetActive(true);
    }


    /// <summary>
    /// Each Access_ method calls this first so that only the chosen background stays visible.
    /// </summary>
    public void DisableAllBackgrounds()
    {
        Background_Default_game.gameObject.SetActive(false);
        BackGround_FreeSpins.gameObject.SetActive(false);
        Background_CoinSpin.gameObject.SetActive(false);
    }

    public void Calling_Directly_CoinSystem()
    {
        // A coin round already running inside free spins is not entered again directly.
        if(islongFreeSpin)
            return;
        print("direct coin system ");
        isDirectlyCoinFreeSpin = true;
        Access_Background_CoinSpins();
        SetSlotselection(Slotselection.CoinsFreeSpin);
        ActivatorPanel.SetActive(true);
    }
    public void Calling_FreeSystem()
    {
        print("Free system ");
        islongterm = true;
        islongFreeSpin = false;
        // With no spins left there is nothing to resume, so the game goes back to default and
        // skips the free-spin setup.
        if (RestFreeSpins <= 0)
        {
            Calling_DefaultSystem();
            return;
        }
        Access_Background_FreeSpins();
        SetSlotselection(Slotselection.Freespin);
        print("Test " + RestFreeSpins.ToString() + " Reset Power "+ TotalFreeSpin.ToString());
        // Passes the session total, 1 and the remaining spins to SlotController so the session
        // continues.
        SlotController.Instance.FreeSpinGamePlanFromCoins(TotalFreeSpin ,1, RestFreeSpins);
    }

    public void Calling_CoinsystemFromFreesystem()
    {
        print("after free system ");
        islongFreeSpin = true;
        Access_Background_CoinSpins();
        SetSlotselection(Slotselection.CoinsFreeSpin);
        ActivatorPanel.SetActive(true);
    }

    public void Calling_DefaultSystem()
    {
        print(" default system ");
        // Clears every round flag and counter, so the next bonus and coin counts start from zero.
        islongFreeSpin = false;
        islongterm = false;
        isDirectlyCoinFreeSpin = false;
        Camefromlongroute = false;
        Access_background_default();
        SetSlotselection(Slotselection.Default);
        runningBonusNumber = 0;
        runningCoinNumber = 0;
        RestFreeSpins = 0;
        
    }
    public void CallingRuningFile()
    {
        print("CallingRuningFile " + isDirectlyCoinFreeSpin.ToString() + islongFreeSpin.ToString() + islongterm.ToString());
        // Runs as a coroutine so the win panel can stay up before the payout.
        StartCoroutine(EndCoinRound());
    }

    public void Function_CountBonus()
    {
        runningBonusNumber += 1;
        // The flags stop a trigger while a coin round, direct or entered during free spins, is
        // active; the count itself still rises.
        if(runningBonusNumber >= Bonus_ActiveNumber && !isDirectlyCoinFreeSpin && !islongFreeSpin)
        {
            isDirectlyCoinFreeSpin = true;
            print("Test 12");
            SlotController.Instance.FreeSpinGamePlanFromCoin(3, 1);
            Calling_Directly_CoinSystem();
        }
        print("BONUS COUNT ACCEPT 2");
    }

    public void Function_CountCoinss()
    {
        // Coins are counted only outside coin rounds.
        if (isDirectlyCoinFreeSpin || islongFreeSpin)
            return;
        
        runningCoinNumber += 1;
        // The panel check keeps a new round from starting while the coin panel is already shown.
        if (Coin_ActiveCount < runningCoinNumber && ActivatorPanel.activeSelf == false)
        {
            islongFreeSpin = true;
            isDirectlyCoinFreeSpin = false;
            Calling_CoinsystemFromFreesystem();
            print("Test 4");
            SlotController.Instance.FreeSpinGamePlanFromCoin(3 ,1);
        }
        // Keeps ExpNumber within 0–5 for NewCoinSlot's row switch.
        if(ExpNumber > 5)
            ExpNumber = 0;
    }
     public void AddEx_pnus()
     {
            ExpNumber += 1;
            print(ExpNumber.ToString() + "Number slot");
     }
     /// <summary>
     /// A direct coin round is checked before the free-spin flags; if neither case applies, nothing
     /// happens. In each branch the amount is read from NewCoinSlot before Calling_DefaultSystem or
     /// Calling_FreeSystem changes the state, and the coins are added after that call.
     /// </summary>
     IEnumerator EndCoinRound()
     {
        int amountdetail;
        if (isDirectlyCoinFreeSpin)
        {
            amountdetail = NewCoinSlot.instance.amountadd;
            BackgroundDefine.instance.AccesstheBackWiningAmountPanel(amountdetail);
            SoundMasterController.Instance.PlayWiningSoundPanleSong();
            yield return new WaitForSeconds(WinningpanelHoldingTime);
            BackgroundDefine.instance.DisableThePanelwinningcoin();
            Calling_DefaultSystem();
            SlotPlayer.Instance.AddCoins(amountdetail);
            amountdetail = 0;
            ActivatorPanel.SetActive(false);
        }
        else if (islongterm == true)
        {
            print("termdefine");
            // This is a coin round entered during free spins, so after the panel the free spins
            // resume through Calling_FreeSystem, or end if none remain.
            if (islongFreeSpin == true)
            {
                Camefromlongroute = true;
                print("termdefine 1");
                amountdetail = NewCoinSlot.instance.amountadd;
                BackgroundDefine.instance.AccesstheBackWiningAmountPanel(amountdetail);
                SoundMasterController.Instance.PlayWiningSoundPanleSong();
                yield return new WaitForSeconds(WinningpanelHoldingTime);
                BackgroundDefine.instance.DisableThePanelwinningcoin();
                Calling_FreeSystem();
                SlotPlayer.Instance.AddCoins(amountdetail);
                amountdetail = 0;
                ActivatorPanel.SetActive(false);
            }
            else
            {
                // Free spins ended without a coin round: SlotController's TakeWinFeatureGame runs
                // and a fixed 3-second wait replaces WinningpanelHoldingTime.
                print("termdefine 2");
                amountdetail = NewCoinSlot.instance.amountadd;
                SlotController.Instance.TakeWinFeatureGame();
                yield return new WaitForSeconds(3);
                BackgroundDefine.instance.DisableThePanelwinningcoin();
                Calling_DefaultSystem();
                SlotPlayer.Instance.AddCoins(amountdetail);
                amountdetail = 0;
                ActivatorPanel.SetActive(false);
            }
        }

    }



    public void RecallingFreeSpins()
    {
        // The upper bound is exclusive, e.g. MinSpin 4 and MaxSpin 8 give a count from 4 to 7.
        TotalFreeSpin = Random.Range(MinSpin, MaxSpin);
        islongterm = true;
        islongFreeSpin = false;
        isDirectlyCoinFreeSpin = false;
        Access_Background_FreeSpins();
        SetSlotselection(Slotselection.Freespin);
        SlotController.Instance.StartFeatureGames(TotalFreeSpin, 1);
    }

    /// <summary>
    /// Works like RecallingFreeSpins but with a count chosen by the caller, such as the shop.
    /// </summary>
    public void PurhcaseFreeSpin(int number) {
        TotalFreeSpin = number;
        islongterm = true;
        islongFreeSpin = false;
        isDirectlyCoinFreeSpin = false;
        Access_Background_FreeSpins();
        SetSlotselection(Slotselection.Freespin);
        SlotController.Instance.StartFeatureGames(TotalFreeSpin, 1);
    }

    #region Selection Of slot

    /// <summary>
    /// Each case sets the symbol order of the first five reels, so MainSelective and the chosen
    /// array need at least five entries. Coin mode draws a random CoinSelectionBehaviour entry for
    /// each reel, so two reels can share an order.
    /// </summary>
    public void SetSlotselection(Slotselection Selection)
    {
        switch (Selection)

        {
            case Slotselection.Default:
                for (int i = 0; i < 5; i++)
                {
                    MainSelective[i].symbOrder = DefaultSlotBehaviour[i].symbOrder;
                }
                break;
            case Slotselection.Freespin:
                for (int i = 0; i < 5; i++)
                {
                    MainSelective[i].symbOrder = FreeSpinBehaviour[i].symbOrder;
                }
                break;
            case Slotselection.CoinsFreeSpin:
                for (int i = 0; i < 5; i++)
                {
                    int randomIndex = Random.Range(0,CoinSelectionBehaviour.Length);
                    MainSelective[i].symbOrder = CoinSelectionBehaviour[randomIndex].symbOrder;
                }
                break;
        }

    }

    #endregion

}
