/*
 * Shop screen with tab buttons that switch between goods panels. Each tab first hides all four
 * goods panels and then shows its own, so only one is visible at a time; the ticket tab only hides
 * them. ShowPanelBox is called by box purchases and by the box popup to show or hide the box-open
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop_Controller : MonoBehaviour
{
    [Header("Btn_Tap")]
    public Button btn_Ticket;
    public Button btn_ItemBox;
    public Button btn_Diamond;
    public Button btn_SoulStone;
    public Button btn_Coin;

    [Header("Panel Goods")]
    public GameObject panel_Box;
    public GameObject panel_Diamond;
    public GameObject panel_SoulStone;
    public GameObject panel_Coin;

    [Header("Panel BoxOpen")]
    public Panel_BoxOpen panel_BoxOpen;

    // Start is called before the first frame update
    void Start()
    {
        // If btn_Ticket is not assigned, no button gets a listener, including the other tabs.
        if (btn_Ticket == null)
        {
            return;
        }
        btn_Ticket.onClick.AddListener(() => Btn_Ticket());
        btn_ItemBox.onClick.AddListener(() => Btn_Box());
        btn_Diamond.onClick.AddListener(() => Btn_Diamond());
        btn_SoulStone.onClick.AddListener(() => Btn_SoulStone());
        btn_Coin.onClick.AddListener(() => Btn_Coin());
    }

    private void Btn_Ticket()
    {
        // Hides every goods panel and shows none.
        DisableAll();
    }

    private void Btn_Box()
    {
        SFXManager.instance.PlayUIClicked();

        DisableAll();
        panel_Box.SetActive(true);
    }

    private void Btn_Diamond()
    {
        SFXManager.instance.PlayUIClicked();

        DisableAll();
        panel_Diamond.SetActive(true);
    }

    private void Btn_SoulStone()
    {
        DisableAll();
        panel_SoulStone.SetActive(true);
    }

    private void Btn_Coin()
    {
        SFXManager.instance.PlayUIClicked();

        DisableAll();
        panel_Coin.SetActive(true);
    }

    /// <summary>
    /// Used by every tab before showing its own panel, so the panels never overlap.
    /// </summary>
    private void DisableAll()
    {
        panel_Box.SetActive(false);
        panel_Diamond.SetActive(false);
        panel_SoulStone.SetActive(false);
        panel_Coin.SetActive(false);
    }

    /// <summary>
    /// show true fills the popup with the item and activates it; show false only deactivates it.
    /// </summary>
    public void ShowPanelBox(bool show, Item item)
    {   
        // The item is passed on only when showing, so a hide call can pass null.
        if(show)
            panel_BoxOpen.SetItem(item);
        panel_BoxOpen.gameObject.SetActive(show);
    }
}
