/*
 * Abstract box of item codes: the constructor has each subclass fill itemList through
 * SetBoxItemList, and GetRandomItem then returns one entry, each equally likely.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class Box
{
    protected List<string> itemList = new List<string>();
    public Box()
    {
        SetBoxItemList();
    }

    public string GetRandomItem()
    {
        int ran = Random.Range(0, itemList.Count);
        return itemList[ran];
    }

    public abstract void SetBoxItemList();
}
