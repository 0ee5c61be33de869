/*
 * Shows the winning-amount panel with the amount a round won, and hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackgroundDefine : MonoBehaviour
{
    public static BackgroundDefine instance;
    [Header("Winning amount")]
    public GameObject WinningAmountPanel;
    public Text WinningAmountText;

    private void Awake()
    {
        instance = this;
    }

    public void AccesstheBackWiningAmountPanel(int amount)
    {
        WinningAmountPanel.SetActive(true);
        WinningAmountText.text = amount.ToString();
    }

    public void DisableThePanelwinningcoin()
    {
        WinningAmountPanel.SetActive(false);
    }
}
