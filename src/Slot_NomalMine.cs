/*
 * Runs the basic mine entry card: no ticket gate, a tiered fee per floor, and floor stepping on
 * one BronzMineLevel1 created in Awake. UpdateUI sets the floor button states, the floor label and
 * whether a price or free-entry text is shown, and is rerun on enable and after every actual floor
 * change. EnterMine charges the fee and hands the same WorldData to the world generator.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_NomalMine : MonoBehaviour
{
    public Button beforeFloor;
    public Button nextFloor;

    public Button btnEnter;
    public Text textEnter;
    public Text textPrice;
    public GameObject imgCoin;

    public Text textFloor;

    private WorldData data;

    /// <summary>
    /// Three tiers: floors 1 to 3 add 500 each (floor 3 is 1000), floors 4 to 6 start at 1500 and
    /// add 3000 (floor 4 is 4500, floor 6 is 10500), and later floors start at 10500 and add 9000
    /// (floor 8 is 28500).
    /// </summary>
    public int GetEnterPrice() {
        if (data.GetFloor() <= 3) {
            return ((data.GetFloor() - 1)) * 500;
        }
        if (data.GetFloor() <= 6) {
            return 1500 + ((data.GetFloor() - 3)) * 3000;
        }
        return 10500 + ((data.GetFloor() - 6)) * 9000;
    }

    private void Awake() {
        // Created once, so the chosen floor is kept across OnEnable redraws.
        data = new BronzMineLevel1();

        beforeFloor.onClick.AddListener(ClickBeforeFloor);
        nextFloor.onClick.AddListener(ClickNextFloor);
        btnEnter.onClick.AddListener(EnterMine);
        UpdateUI();
    }

    private void OnEnable() {
        UpdateUI();
    }

    private void ClickBeforeFloor() {
        // The card is redrawn only when BeforeFloor reports that the floor actually moved.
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

        textFloor.text = ("지하 " + data.GetFloor() + "층");

        // Only floor 1 costs nothing, which shows the plain enter text instead of a price.
        if (GetEnterPrice() > 0) {
            UpdateButtonText(true);
        }
        else {
            UpdateButtonText(false);
        }
    }

    /// <summary>
    /// With a price shown, entry is enabled only when affordable; a free floor always allows entry.
    /// </summary>
    private void UpdateButtonText(bool showPrice) {
        imgCoin.SetActive(showPrice);
        textPrice.gameObject.SetActive(showPrice);
        if (showPrice) {
            textPrice.text =UIText.GetIsEnoughtMoney(GetEnterPrice());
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
    /// Unlike the ticket mine cards, the fee is charged and the world data set before the picker is
    /// closed.
    /// </summary>
    private void EnterMine() {
        Player_Manager.instance.account_Manager.UseMoney(GetEnterPrice());
        World_Manager.instance.worldGenerator.SetWorldData(data);
        TownController.instance.CloseChooseMine();
        JEventHandler.HandleEvent("GoToMine");
    }
}
