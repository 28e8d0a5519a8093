using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Shop slot for a blade bought once; ownership is read by itemCode.
/// </summary>
public class Slot_SteelBlade : MonoBehaviour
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
    public string itemCode = "SteelBlade";

    /// <summary>
    /// An owned blade never gets a buy listener.
    /// </summary>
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
    void UpdateText()
    {
        if(Player_Manager.instance.IsContainBlade(itemCode))
        {
            textEquiped.text = "보유중";
            btnBuy.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Every balance is checked before any is spent, so a shortfall charges nothing.
    /// </summary>
    void BuyItem()
    {
        Account_Manager account_Manager = Player_Manager.instance.account_Manager;
        SFXManager.instance.PlayUIClicked();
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
            // UpdateText must come after the add to see the new ownership.
            Player_Manager.instance.AddBladeItem(new SteelBlade());

            UpdateText();
    }
}
