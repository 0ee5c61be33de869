/*
 * The player's coin balance, kept in PlayerPrefs so that it lasts across launches.
 */
using UnityEngine;

namespace Mirelix
{
    public class SlotPlayer : MonoBehaviour
    {
        public static SlotPlayer Instance;
        const string CoinsKey = "SlotPlayerCoins";

        public int Coins
        {
            get { return PlayerPrefs.GetInt(CoinsKey); }
        }

        private void Awake()
        {
            Instance = this;
        }

        public void AddCoins(int count)
        {
            PlayerPrefs.SetInt(CoinsKey, Coins + count);
        }
    }
}
