using System.Collections.Generic;

/// <summary>
/// The player's equipped items, one of each item type.
/// </summary>
public class EquipmentItem_Manager
{
    private Dictionary<int, Equipment_Item> equipedItemMap = new Dictionary<int, Equipment_Item>();

    public EquipmentItem_Manager()
    {
        
    }

    /// <summary>
    /// Equips the item in place of the one of its type, which is taken off.
    /// </summary>
    public void EquipItem(Equipment_Item item)
    {
        Equipment_Item equipedItem = GetEquipedItem(item.GetItemType());
        if (equipedItem != null)
        {
            equipedItem.SetEquip(false);
        }
        equipedItemMap[item.GetItemType()] = item;
        item.SetEquip(true);
    }

    /// <summary>
    /// Returns null while nothing of that type is equipped.
    /// </summary>
    public Equipment_Item GetEquipedItem(int itemType)
    {
        if (equipedItemMap.ContainsKey(itemType))
        {
            return equipedItemMap[itemType];
        }

        return null;
    }
}
