/*
 * Box subclass drawing from three codes, TestArmor1, TestArmor2 and TestWeapon1, each equally
 * likely.
 */
using UnityEngine;

public class BoxTier1 : Box
{
    public override void SetBoxItemList()
    {
        itemList.Add(CodeBook_Item.TestArmor1);
        itemList.Add(CodeBook_Item.TestArmor2);
        itemList.Add(CodeBook_Item.TestWeapon1);
    }
}
