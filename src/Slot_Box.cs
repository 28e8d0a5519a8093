/*
 * Shop slot that sells a random item box. Buying checks coin and diamond, spends both, chooses the
 * box named by boxName, makes an item from the box's random pick, puts it in the inventory and
 * opens the box popup through the Shop controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_Box : MonoBehaviour
{
    [Header("구매비용")]
    public int priceCoin;
    public int priceDiamond;

    [Header("획득 아이템")]
    public string boxName;

    [Header("구매버튼")]
    public Button btnBuy;

    /// <summary>
    /// One instance of each box kind per slot; GetBox hands back the one that matches boxName.
    /// </summary>
    BoxTier1 boxTier1 = new BoxTier1();
    BoxTier2 boxTier2 = new BoxTier2();
    BoxTier3 boxTier3 = new BoxTier3();
    BoxRing boxRing = new BoxRing();

    public void Start()
    {
        btnBuy.onClick.AddListener(() => BuyItem());
    }

    private void BuyItem()
    {
        Account_Manager account_Manager = Player_Manager.instance.account_Manager;

        // Both balances are checked before either is spent.
        if (!account_Manager.IsEnoughMoney(priceCoin))
        {
            return;
        }
        if (!account_Manager.IsEnoughDiamond(priceDiamond))
        {
            return;
        }
        account_Manager.UseMoney(priceCoin);
        account_Manager.UseDiamond(priceDiamond);

        // The box is chosen after payment is taken.
        Box box = GetBox();


        if (box == null)
        {
            return;
        }

        // The box picks a value at random, and Item_Manager turns it into an item.
        Item item = Item_Manager.instance.GenerateItem(box.GetRandomItem());
        Player_Manager.instance.inventory_Manager.InsertItem(item);
        // Opens the popup with the new item, which has already been added to the inventory.
        GetShopController().ShowPanelBox(true, item);
    }

    private Shop_Controller GetShopController()
    {
        return GameObject.Find("Shop").GetComponent<Shop_Controller>();
    }

    /// <summary>
    /// Matches boxName exactly and is case-sensitive; any other name is logged and returns null.
    /// </summary>
    private Box GetBox()
    {
        if (boxName.Equals("BoxTier1"))
        {
            return boxTier1;
        }
        else if (boxName.Equals("BoxTier2"))
        {
            return boxTier2;
        }
        else if (boxName.Equals("BoxTier3"))
        {
            return boxTier3;
        }
        else if (boxName.Equals("BoxRing"))
        {
            return boxRing;
        }
        Debug.Log("알수없는 상자를 구매함 " + boxName);
        return null;
    }
}
