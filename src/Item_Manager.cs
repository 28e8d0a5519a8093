using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every item the shop can give, registered once at start and found by item code.
/// </summary>
public class Item_Manager
{
    public static Item_Manager instance = new Item_Manager();

    private Dictionary<string, ItemBlade> itemMap = new Dictionary<string, ItemBlade>();

    private Dictionary<string, Item> equipmentItemMap = new Dictionary<string, Item>();

    /// <summary>
    /// A code registered again keeps the first item and only logs.
    /// </summary>
    public void RegisterItem(ItemBlade item)
    {
        if (!itemMap.ContainsKey(item.ItemCode))
        {
            itemMap.Add(item.ItemCode, item);
        }
        else
        {
            Debug.Log(item.ItemCode + " 이미 있음");
        }
    }

    /// <summary>
    /// Returns null for an unknown code.
    /// </summary>
    public ItemBlade GetItem(string itemCode)
    {
        if (itemMap.ContainsKey(itemCode))
        {
            return itemMap[itemCode];
        }

        return null;
    }

    /// <summary>
    /// A box item, registered by its name (the code in CodeBook_Item) as the template it is made
    /// from.
    /// </summary>
    public void RegisterItem(Item item)
    {
        equipmentItemMap[item.GetItemName()] = item;
    }

    /// <summary>
    /// A new item made from the template registered under itemCode; null for an unknown code.
    /// </summary>
    public Item GenerateItem(string itemCode)
    {
        if (equipmentItemMap.ContainsKey(itemCode))
        {
            return equipmentItemMap[itemCode].GenerateItem();
        }

        return null;
    }
}
