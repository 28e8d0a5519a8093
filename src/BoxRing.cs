/*
 * Box subclass whose draw pool holds two codes, TestArmor1 and TestWeapon1.
 */
using UnityEngine;

public class BoxRing : Box
{
    public override void SetBoxItemList()
    {
        itemList.Add(CodeBook_Item.TestArmor1);
        itemList.Add(CodeBook_Item.TestWeapon1);
    }
}
