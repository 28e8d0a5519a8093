/*
 * Shows one equipment item in detail: its name, an item slot and its option list. A null item
 * clears the name and the slot but leaves the option list as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_ItemInfoDetail : MonoBehaviour
{
    private Equipment_Item item;

    [Header("ItemName")]
    public Text textItemName;

    [Header("ItemSlot")]
    public Slot_Item itemSlot;

    [Header("ItemOption")]
    public Panel_ItemOption itemOption;

    public void SetItem(Item item)
    {
        // A null item passes the cast, and ShowItem handles it.
        this.item = (Equipment_Item) item;

        ShowItem();
    }

    public void ReturnOptions()
    {
        itemOption.ReturnSlots();
    }

    private void ShowItem()
    {
        // In this branch itemOption is not touched, so old option slots stay until ReturnOptions
        // is called.
        if (item == null)
        {
            textItemName.text = string.Empty;
            itemSlot.SetItem(item);

            return;
        }
        textItemName.text = item.GetItemName();
        
        itemSlot.SetItem(item);
        itemOption.SetItem(item);
    }
}
