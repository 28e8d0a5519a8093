/*
 * Holds inspector settings for a shop slot: three prices, buy and equip buttons, a label and an
 * item code. It has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Slot_ExplodeBlade : MonoBehaviour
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
    public string itemCode = "ExplodeBlade";
}
