/*
 * Sells a repeatable item. Each click checks the coin, diamond and soul stone balances and, only
 * if all of them are enough, spends them and adds num units of itemCode through
 * Player_Manager.AddItem.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_Goods : MonoBehaviour
{
    [Header("구매비용")]
    public int priceCoin;
    public int priceDiamond;
    public int  priceSoulStone;
    [Header("획득 아이템")]
    public string itemCode;
    public int num;

     [Header("구매버튼")]
    public Button btnBuy;

    public void Start()
    {
        btnBuy.onClick.AddListener(BuyItem);   
    }

    /// <summary>
    /// Nothing here disables btnBuy, so the item can be bought again while the balances last;
    /// unlike the other slots, this one plays no click sound.
    /// </summary>
    void BuyItem()
    {
        Account_Manager account_Manager = Player_Manager.instance.account_Manager;
        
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
            Player_Manager.instance.AddItem(itemCode,num);

    }
}
