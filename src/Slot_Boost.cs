/*
 * Shop slot for a one-time purchase. On Start it asks Player_Manager whether the player already
 * has itemCode; if so the buy button is hidden and the owned label is shown, otherwise buying is
 * wired up. A purchase checks coin, diamond and soul stone first and spends only when all three
 * are enough, then adds a new Boost and refreshes the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_Boost : MonoBehaviour
{
    [Header("구매비용")]
    public int priceCoin;
    public int priceDiamond;
    public int priceSoulStone;

    [Header("구매버튼")]
    public Button btnBuy;

    [Header("장착버튼")]
    public Button btnEquip;
    public Text textEquiped;

    [Header("획득 아이템")]
    public string itemCode = "Boost";

    public void Start()
    {
        // When the item is already owned, no listener is added, so the hidden button cannot buy it
        // again.
        if (Player_Manager.instance.IsContainBlade(itemCode))
        {
            btnBuy.gameObject.SetActive(false);
            UpdateText();
        }
        else
        {
            btnBuy.onClick.AddListener(() => BuyItem());
        }
    }

    private void UpdateText()
    {
        if (Player_Manager.instance.IsContainBlade(itemCode))
        {
            textEquiped.text = "보유중";
            btnBuy.gameObject.SetActive(false);
        }
    }

    private void BuyItem()
    {
        Account_Manager account_Manager = Player_Manager.instance.account_Manager;
        SFXManager.instance.PlayUIClicked();
        // Every check runs before any spending, so a shortfall in any currency leaves all balances
        // unchanged.
        if (!account_Manager.IsEnoughMoney(priceCoin))
        {
            return;
        }
        if (!account_Manager.IsEnoughDiamond(priceDiamond))
        {
            return;
        }
        if (!account_Manager.IsEnoughSoulStone(priceSoulStone))
        {
            return;
        }
        account_Manager.UseMoney(priceCoin);
        account_Manager.UseDiamond(priceDiamond);
        account_Manager.UseSoulStone(priceSoulStone);
        // A new Boost object is added, whatever string itemCode holds.
        Player_Manager.instance.AddBladeItem(new Boost());
        // Hides the buy button once Player_Manager reports itemCode as owned.
        UpdateText();
    }
}
