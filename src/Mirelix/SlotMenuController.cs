/*
 * The slot menu; the shop adds to the player's balance through it.
 */
using UnityEngine;

namespace Mirelix
{
    public class SlotMenuController : MonoBehaviour
    {
        public void AddAmountInBalance(int amount)
        {
            SlotPlayer.Instance.AddCoins(amount);
        }
    }
}
