/*
 * Shop slot for an item the player owns at most once. Start hides the buy button when
 * Player_Manager already holds itemCode, and otherwise wires the button to BuyItem. BuyItem checks
 * the coin, diamond and soul stone balances, spends all three only after every check passes, adds
 * a new GoldBlade, and then calls UpdateText to mark the slot as owned.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Slot_GoldBlade : MonoBehaviour
{
    [Header("구매비용")]
    public int priceCoin;
    public int priceDiamond;
    public int  priceSoulStone;
    [Header("구매버튼")]
    public Button btnBuy;
    [Header("장착버튼")]
    public Button btnEquip;
    public Text textEquiped;
    [Header("획득 아이템")]
    public string itemCode = "GoldBlade";

    public void Start()
    {
        if(Player_Manager.instance.IsContainBlade(itemCode))
        {
            btnBuy.gameObject.SetActive(false);
            UpdateText();
        }
        else
        {
            btnBuy.onClick.AddListener(BuyItem);
        }
    }
    /// <summary>
    /// Shows the "보유중" (owned) label and hides the buy button only while itemCode is held;
    /// otherwise it leaves the slot unchanged.
    /// </summary>
    void UpdateText()
    {
        if(Player_Manager.instance.IsContainBlade(itemCode))
        {
            textEquiped.text = "보유중";
            btnBuy.gameObject.SetActive(false);
        }
    }
    void BuyItem()
    {
        Account_Manager account_Manager = Player_Manager.instance.account_Manager;
        SFXManager.instance.PlayUIClicked();
        // Each failed check returns before anything is spent, so a shortfall in one currency costs
        // nothing.
        if(!account_Manager.IsEnoughMoney(priceCoin))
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
            Player_Manager.instance.AddBladeItem(new GoldBlade());

            UpdateText();
    }
}
