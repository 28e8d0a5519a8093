/*
 * Runs the gold mine entry card: the player steps through floors of a GoldMine world, sees the
 * entry fee and enters. Floor buttons, the enter button and the ticket panel are all recomputed by
 * UpdateUI from the one WorldData created in Awake, which is handed to the world generator on
 * entry. Without a GoldMineTicket blade item the floor buttons are locked and the ticket panel is
 * shown; buying the ticket spends money, adds the item and redraws.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_GoldMine : MonoBehaviour
{
    [Header("광산 입장")]
    public Button beforeFloor;
    public Button nextFloor;
    public Button btnEnter;
    public Text textEnter;
    public Text textPrice;
    public GameObject imgCoin;
    public Text textFloor;

    [Header("광산 채굴권")]
    public GameObject panelTicket;
    public Button btnBuyTicket;
    public Text textTicketPrice;

    private WorldData data;

    string ticketName = "GoldMineTicket";
    /// <summary>
    /// Ticket cost, used both for the price color and for whether the buy button is enabled.
    /// </summary>
    int ticketPrice=3000000; //300만원

    /// <summary>
    /// The fee grows by 100000 for each floor past the first: floor 1 is free and floor 4 costs
    /// 300000.
    /// </summary>
    public int GetEnterPrice() {
        return ((data.GetFloor() - 1)) * 100000;
    }

    private void Awake() {
        // Data is created only here, so the chosen floor is kept across later OnEnable redraws.
        data = new GoldMine();

        beforeFloor.onClick.AddListener(ClickBeforeFloor);
        nextFloor.onClick.AddListener(ClickNextFloor);
        btnEnter.onClick.AddListener(EnterMine);
        btnBuyTicket.onClick.AddListener(BuyTicket);
        UpdateUI();
    }

    private void OnEnable() {
        UpdateUI();
    }

    private void ClickBeforeFloor() {
        // BeforeFloor reports whether the floor actually moved, and the card is redrawn only on a
        // real change.
        if (data.BeforeFloor()) {
            UpdateUI();
        }
    }

    private void ClickNextFloor() {
        if (data.NextFloor()) {
            UpdateUI();
        }
    }

    private void UpdateUI() {
        if (!data.CanBeforeFloor()) {
            beforeFloor.interactable = false;
        }
        else {
            beforeFloor.interactable = true;
        }

        if (!data.CanNextFloor()) {
            nextFloor.interactable = false;
        }
        else {
            nextFloor.interactable = true;
        }

        // This runs after the floor checks so that a missing ticket overrides them and locks both
        // floor buttons.
        if (!Player_Manager.instance.IsContainBlade(ticketName)) {
            beforeFloor.interactable = false;
            nextFloor.interactable = false;
            panelTicket.SetActive(true);
            textTicketPrice.text = (UIText.GetIsEnoughtMoney(ticketPrice));
            if (Player_Manager.instance.account_Manager.IsEnoughMoney(ticketPrice)) {
                btnBuyTicket.interactable = true;
            }
            else {
                btnBuyTicket.interactable = false;
            }
        }
        else {
            panelTicket.SetActive(false);
        }

        textFloor.text = ("지하 "+data.GetFloor()+"층");
        // A zero fee, as on floor 1, hides the coin and price and shows the plain enter text
        // instead.
        if (GetEnterPrice() > 0) {
            UpdateButtonText(true);
        }
        else {
            UpdateButtonText(false);
        }
    }

    /// <summary>
    /// With a price shown, entry is enabled only when the account holds enough money; a free floor
    /// always enables entry.
    /// </summary>
    private void UpdateButtonText( bool showPrice) {
        imgCoin.SetActive(showPrice);
        textPrice.gameObject.SetActive(showPrice);
        if (showPrice) {
            textPrice.text = UIText.GetIsEnoughtMoney(GetEnterPrice());
            if (!Player_Manager.instance.account_Manager.IsEnoughMoney(GetEnterPrice())) {
                btnEnter.interactable = false;
            }
            else {
                btnEnter.interactable = true;
            }
        }
        else {
            btnEnter.interactable = true;
        }
        textEnter.gameObject.SetActive(!showPrice);
    }

    /// <summary>
    /// Closes the picker, charges the current floor's fee, hands this slot's WorldData to the world
    /// generator, then raises GoToMine.
    /// </summary>
    private void EnterMine() {
        TownController.instance.CloseChooseMine();
        Player_Manager.instance.account_Manager.UseMoney(GetEnterPrice());
        World_Manager.instance.worldGenerator.SetWorldData(data);
        JEventHandler.HandleEvent("GoToMine");
    }

    /// <summary>
    /// UpdateUI afterwards re-reads ticket ownership and money so the panel and buttons reflect the
    /// purchase.
    /// </summary>
    private void BuyTicket() {
        SFXManager.instance.PlayUIClicked();
        Player_Manager.instance.account_Manager.UseMoney(ticketPrice);
        Player_Manager.instance.AddBladeItem(new GoldMineTicket());
        UpdateUI();
    }
}
