/*
 * Holds the player's items in insertion order, and GetPlayerItemList hands out the live list.
 * DeleteItem removes the first matching equipment item, or logs and returns false if there is
 * none.
 */
using System.Collections.Generic;
using UnityEngine;

public class Inventory_Manager
{
    private List<Item> itemList;

    public Inventory_Manager()
    {
        itemList = new List<Item>();
    }

    public void InsertItem(Item item)
    {
        itemList.Add(item);
    }

    public List<Item> GetPlayerItemList()
    {
        return itemList;
    }

    public bool DeleteItem(Equipment_Item item)
    {
        if (itemList.Contains(item))
        {
            itemList.Remove(item);
            return true;
        }

        else
        {
            Debug.Log("아이템 보유 리스트에서 제거 실패!!! ");
            return false;
        }
    }
}
