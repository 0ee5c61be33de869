/*
 * Shows the jackpot panels that NewCoinSlot picks when the coin grid is full.
 */
using UnityEngine;

namespace Mirelix
{
    /// <summary>
    /// Each Show method only activates its panel; nothing in this class hides one again, and
    /// showing a panel already shown changes nothing.
    /// </summary>
    public class SlotGuiController : MonoBehaviour
    {
        /// <summary>
        /// All five panels must be assigned before a Show call; the example scene builds each one
        /// inactive.
        /// </summary>
        [Header("Jackpot panels")]
        public GameObject MajorJackpotPanel;
        public GameObject MiniJackpotPanel;
        public GameObject MinorJackpotPanel;
        public GameObject BigwinJackpotPanel;
        public GameObject NewJackpotPanel;

        public void ShowMajorJackpot()
        {
            MajorJackpotPanel.SetActive(true);
        }

        public void ShowMiniJackpot()
        {
            MiniJackpotPanel.SetActive(true);
        }

        public void ShowMinorJackpot()
        {
            MinorJackpotPanel.SetActive(true);
        }

        public void ShowBigwinJackpot()
        {
            BigwinJackpotPanel.SetActive(true);
        }

        public void ShowNewJackpot()
        {
            NewJackpotPanel.SetActive(true);
        }
    }
}
