/*
 * Sets up the shop at start. With ISREQUIREDIAP, the player gets StartintAmounts once and sees the
 * shop button; otherwise the collect and credit buttons show instead. Purchase callbacks add
 * balance through SlotMenuController or start the bought free spins through GameManager.
 */
using UnityEngine;

public class Shop_Data_File : MonoBehaviour
{

    [Header("IAP FUNCTIONALITY ")]
    [Space(5f)]
    public bool ISREQUIREDIAP;
    [Header("IAP FUNCTIONALITY ")]
    [Space(5f)]
    public GameObject ShopPanel;
    public GameObject CollectButton,CreditButton,ShopButton;
    public int StartintAmounts;
    Mirelix.SlotMenuController SLMC;

    private void Start()
    {
        SLMC = FindObjectOfType<Mirelix.SlotMenuController>();
        if (ISREQUIREDIAP) { IAP_activity(); }
        else { ActiveCredit_CollectionButton(true); }


    }

    private void IAP_activity()
    {
        ProvideFirstAmount();
        ActiveCredit_CollectionButton(false);
    }
    /// <summary>
    /// true shows collect and credit and hides shop; false does the reverse.
    /// </summary>
    void ActiveCredit_CollectionButton(bool isresult)
    {
        CollectButton.SetActive(isresult);
        CreditButton.SetActive(isresult);
        ShopButton.SetActive(!isresult);
    }

    void ProvideFirstAmount()
    {
        if (DataFileFor_IAP.FirstTime()) { SLMC.AddAmountInBalance(StartintAmounts); }

        
    }


    public void OpenShopPanel()
    {
        ShopPanel.SetActive(true);
    }


    public void IAPBUTTONAMOUNTSUCESS(int addingAmount)
    {
        SLMC.AddAmountInBalance(addingAmount);
    }


    public void AddFreeSpin(int numberofspinPurchase)
    {
        
        // Starts the bought free spins at once and then closes the shop.
        GameManager.Instance.PurhcaseFreeSpin(numberofspinPurchase);
        ShopPanel.SetActive(false);
    }
    public void BackButtonFromShop()
    {
        ShopPanel.SetActive(false);
    }

}
public static class DataFileFor_IAP
{
    static string FirstAccess = "FirstAccess";
    /// <summary>
    /// PlayerPrefs returns 0 for a missing key, so this is true only on the first call; it then
    /// stores 1 and returns false afterwards.
    /// </summary>
    public static bool FirstTime()
    {
        if (PlayerPrefs.GetInt(FirstAccess) == 0) {
            PlayerPrefs.SetInt(FirstAccess, 1);
            return true;
        }
        return false;
    }
}
