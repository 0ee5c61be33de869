/*
 * Tracks the coin round's grid: five rows of sprite cells (Line1–Line5), where
 * GameManager.ExpNumber gives the row and the caller's index gives the cell. ActiveSlots shows a
 * coin in a cell, marks the cell filled with a PlayerPrefs key and adds the coin's reward to
 * amountadd, which GameManager reads when the round ends. When 15 entries are recorded, the
 * jackpot display chosen by SF is shown. ResetThevalue hides every cell and clears the keys,
 * count, amount and list.
 */
using System.Collections.Generic;
using UnityEngine;


public class NewCoinSlot : MonoBehaviour
{
    public static NewCoinSlot instance;

    /// <summary>
    /// Sprites in the order SpriteDetail reads them: 0–13 for 100 up to 25000, then 14 Major, 15
    /// Mini and 16 Minor, so at least 17 entries are needed.
    /// </summary>
    public Sprite[] collection;

    //Line where the selected object will get added
    public SpriteRenderer[] Line1;
    public SpriteRenderer[] Line2;
    public SpriteRenderer[] Line3;
    public SpriteRenderer[] Line4;
    public SpriteRenderer[] Line5;
    [HideInInspector]
    public int Coincountdetail;
    /// <summary>
    /// Holds one entry per filled cell, made of ExpNumber and index joined together; reaching 15
    /// entries triggers the jackpot.
    /// </summary>
    public List<string> DataList = new List<string>();

    public enum SelectionFiles
    {
        ShowMajorJackpot, ShowMiniJackpot, ShowMinorJackpot, ShowBIGWINJackpot, ShowNewJackpot
    }
    [Header("Selection Option for complete 15 coins")]
    public SelectionFiles SF;

    /// <summary>
    /// The summed reward of the filled cells; RestoreTheDatalist clears it.
    /// </summary>
    public int amountadd;

    public Mirelix.SlotGuiController SGUC;

    [Header("coin reward details")]
    [Space(8f)]
    public int Reward_Coin100;
    public int Reward_Coin200;
    public int Reward_Coin300;
    public int Reward_Coin400;
    public int Reward_Coin500;
    public int Reward_Coin600;
    public int Reward_Coin700;
    public int Reward_Coin800;
    public int Reward_Coin900;
    public int Reward_Coin1000;
    public int Reward_Coin2000;
    public int Reward_Coin5000;
    public int Reward_Coin10000;
    public int Reward_Coin25000;
    public int Reward_Mini;
    public int Reward_Major;
    public int Reward_Minor;
    public int Reward_Grandjackpot;




    private void Awake()
    {
        instance = this;
    }
    void Start()
    {

        // Runs at start, so keys left in PlayerPrefs from an earlier session don't keep cells
        // marked as filled.
        ResetThevalue();
    }

    public void ResetThevalue()
    {
        for (int i = 0; i < Line1.Length; i++)
        {
            Line1[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < Line2.Length; i++)
        {
            Line2[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < Line3.Length; i++)
        {
            Line3[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < Line4.Length; i++)
        {
            Line4[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < Line5.Length; i++)
        {
            Line5[i].gameObject.SetActive(false);
        }
        RestoreTheDatalist();
    }



    public void ActiveSlots(int number, string coinnumber)
    {
        // The key is "save" plus row plus index, e.g. ExpNumber 2 and number 1 give "save21". A
        // stored value equal to the key means the cell is already filled, so a repeat hit adds
        // nothing.
        string key = "save" + GameManager.Instance.ExpNumber.ToString() + number.ToString();
        print(PlayerPrefs.GetString(key) + " dala3detail " + key);
        if (PlayerPrefs.GetString(key) == key)
        {
            return;
        }
        // Rows 1–5 map to Line1–Line5. Any other ExpNumber shows no sprite, but the key, list
        // entry, count and amount below are still recorded.
        switch (GameManager.Instance.ExpNumber)
        {
            case 1:

                Line1[number].sprite = SpriteDetail(coinnumber);
                Line1[number].gameObject.SetActive(true);
                break;
            case 2:
                Line2[number].sprite = SpriteDetail(coinnumber);
                Line2[number].gameObject.SetActive(true);
                break;
            case 3:
                Line3[number].sprite = SpriteDetail(coinnumber);
                Line3[number].gameObject.SetActive(true);
                break;
            case 4:
                Line4[number].sprite = SpriteDetail(coinnumber);
                Line4[number].gameObject.SetActive(true);
                break;
            case 5:
                Line5[number].sprite = SpriteDetail(coinnumber);
                Line5[number].gameObject.SetActive(true);
                break;


        }
        print(PlayerPrefs.GetString(key) + " down dala 3" + key);
        PlayerPrefs.SetString("save" + GameManager.Instance.ExpNumber.ToString() + number.ToString(), "save" + GameManager.Instance.ExpNumber.ToString() + number.ToString());

        // While the coin panel is open, each new coin calls FreeSpinGamePlanFromCoin(3, 1) on
        // SlotController.
        if (GameManager.Instance.ActivatorPanel.activeSelf == true)
        {
            print("Test 1");
            Mirelix.SlotController.Instance.FreeSpinGamePlanFromCoin(3, 1);
        }
        SaveInList(GameManager.Instance.ExpNumber.ToString() + number.ToString());
        Coincountdetail += 1;
        // Coin names GetAmountdetail doesn't know add 0.
        amountadd += GetAmountdetail(coinnumber);

    }



    void SaveInList(string data)
    {
        DataList.Add(data);
        print("Datacount :" + DataList.Count.ToString());
        // The check is for equality, so the jackpot fires once, on the fifteenth entry, and later
        // entries do nothing more.
        if (DataList.Count == 15)
        {
            // Calls FreeSpinGamePlanFromCoin with 0 before showing the jackpot chosen by SF.
            Mirelix.SlotController.Instance.FreeSpinGamePlanFromCoin(0, 1);
            if (SF == SelectionFiles.ShowMajorJackpot)
            {
                SGUC.ShowMajorJackpot();
            }
            if (SF == SelectionFiles.ShowMiniJackpot)
            {
                SGUC.ShowMiniJackpot();
            }
            if (SF == SelectionFiles.ShowMinorJackpot)
            {
                SGUC.ShowMinorJackpot();
            }
            if (SF == SelectionFiles.ShowBIGWINJackpot)
            {
                SGUC.ShowBigwinJackpot();
            }
            if (SF == SelectionFiles.ShowNewJackpot)
            {
                SGUC.ShowNewJackpot();
            }

        }
    }

    public void RestoreTheDatalist()
    {
        print("Reset the call");
        // Deletes the keys for rows 1–5 and indexes 0–2, fifteen cells in all; keys for higher
        // indexes stay stored.
        for (int i = 1; i <= 5; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                PlayerPrefs.DeleteKey("save" + i.ToString() + j.ToString());
            }
        }
        Coincountdetail = 0;
        amountadd = 0;
        DataList.Clear();
    }

    /// <summary>
    /// Maps a coin name to its inspector reward, e.g. "Minor" returns Reward_Minor and "50" returns
    /// 0.
    /// </summary>
    public int GetAmountdetail(string coinnumber)
    {
        if (coinnumber == "100")
        {
            return Reward_Coin100;
        }
        if (coinnumber == "200")
        {
            return Reward_Coin200;
        }
        if (coinnumber == "300")
        {
            return Reward_Coin300;
        }
        if (coinnumber == "400")
        {
            return Reward_Coin400;
        }
        if (coinnumber == "500")
        {
            return Reward_Coin500;
        }
        if (coinnumber == "600")
        {
            return Reward_Coin600;
        }
        if (coinnumber == "700")
        {
            return Reward_Coin700;
        }
        if (coinnumber == "800")
        {
            return Reward_Coin800;
        }
        if (coinnumber == "900")
        {
            return Reward_Coin900;
        }
        if (coinnumber == "1000")
        {
            return Reward_Coin1000;
        }
        if (coinnumber == "2000")
        {
            return Reward_Coin2000;
        }
        if (coinnumber == "5000")
        {
            return Reward_Coin5000;
        }
        if (coinnumber == "10000")
        {
            return Reward_Coin10000;
        }
        if (coinnumber == "25000")
        {
            return Reward_Coin25000;
        }
        if (coinnumber == "Major")
        {
            return Reward_Major;
        }
        if (coinnumber == "Mini")
        {
            return Reward_Mini;
        }
        if (coinnumber == "Minor")
        {
            return Reward_Minor;
        }
        return 0;
    }
    Sprite SpriteDetail(string coinnumber)
    {
        if (coinnumber == "100")
        {
            return collection[0];
        }
        if (coinnumber == "200")
        {
            return collection[1];
        }
        if (coinnumber == "300")
        {
            return collection[2];
        }
        if (coinnumber == "400")
        {
            return collection[3];
        }
        if (coinnumber == "500")
        {
            return collection[4];
        }
        if (coinnumber == "600")
        {
            return collection[5];
        }
        if (coinnumber == "700")
        {
            return collection[6];
        }
        if (coinnumber == "800")
        {
            return collection[7];
        }
        if (coinnumber == "900")
        {
            return collection[8];
        }
        if (coinnumber == "1000")
        {
            return collection[9];
        }
        if (coinnumber == "2000")
        {
            return collection[10];
        }
        if (coinnumber == "5000")
        {
            return collection[11];
        }
        if (coinnumber == "10000")
        {
            return collection[12];
        }
        if (coinnumber == "25000")
        {
            return collection[13];
        }
        if (coinnumber == "Major")
        {
            return collection[14];
        }
        if (coinnumber == "Mini")
        {
            return collection[15];
        }
        if (coinnumber == "Minor")
        {
            return collection[16];
        }
        // Names not listed fall back to collection[13], the same sprite as "25000".
        return collection[13];
    }
}
