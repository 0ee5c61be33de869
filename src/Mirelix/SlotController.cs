/*
 * Holds the live reels and the free-spin plan that GameManager and NewCoinSlot set: the feature's
 * free spins and the coin round's spins left. TakeWinFeatureGame ends the feature and shows what
 * the round collected.
 */
using UnityEngine;

namespace Mirelix
{
    public class SlotController : MonoBehaviour
    {
        public static SlotController Instance;
        public SlotGroupBehavior[] slotGroupsBeh;
        [Header("Free spin plan")]
        public int freeSpinsTotal;
        public int freeSpinsLeft;
        public int coinSpinsLeft;
        public int multiplier = 1;

        private void Awake()
        {
            Instance = this;
        }

        public void StartFeatureGames(int count, int multiplier)
        {
            FreeSpinGamePlanFromCoins(count, multiplier, count);
        }

        public void FreeSpinGamePlanFromCoins(int total, int multiplier, int rest)
        {
            freeSpinsTotal = total;
            freeSpinsLeft = rest;
            this.multiplier = multiplier;
        }

        /// <summary>
        /// Sets the coin round's spins left: 3 on each new coin, 0 ends the round.
        /// </summary>
        public void FreeSpinGamePlanFromCoin(int count, int multiplier)
        {
            // A coin round that interrupts free spins hands the spins left to GameManager, which
            // resumes them through Calling_FreeSystem once the round ends.
            if (GameManager.Instance.islongFreeSpin && freeSpinsLeft > 0)
            {
                GameManager.Instance.RestFreeSpins = freeSpinsLeft;
                freeSpinsLeft = 0;
            }
            coinSpinsLeft = count;
            this.multiplier = multiplier;
        }

        public void TakeWinFeatureGame()
        {
            freeSpinsLeft = 0;
            BackgroundDefine.instance.AccesstheBackWiningAmountPanel(NewCoinSlot.instance.amountadd);
            SoundMasterController.Instance.PlayWiningSoundPanleSong();
        }
    }
}
