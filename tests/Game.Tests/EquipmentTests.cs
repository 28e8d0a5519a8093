/*
 * Checks the shop's item boxes, the items generated from box codes, and the inventory screen: tab
 * filtering, the selected and equipped item panels, equipping, reinforcing up to the max level,
 * and closing back to the town. Each test rebuilds the inventory through the list that the manager
 * hands out, reaches the screens by raising events and running Play commands, and then reads
 * labels from the screen dump.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("Game")]
public class EquipmentTests
{
    static Account_Manager Account => Player_Manager.instance.account_Manager;
    static List<Item> Inventory => Player_Manager.instance.inventory_Manager.GetPlayerItemList();

    /// <summary>The inventory holding only these items, opened from the town's action.</summary>
    static void OpenInventory(params Item[] items)
    {
        // The list returned by GetPlayerItemList is changed in place, so the inventory screen
        // opened next shows exactly these items, in this order.
        Inventory.Clear();
        Inventory.AddRange(items);
        JEventHandler.HandleEvent("GoToInventory");
        Play.Run("wait 0.5");
    }

    static string[] ActiveCells() =>
        Object.FindObjectsOfType<Slot_Item>().Where(s => s.name == "ItemSlot").Select(s => s.GetItem().GetItemName()).ToArray();

    [Fact]
    public void BoughtBoxPutsItsItemInTheInventoryAndTheBoxPanel()
    {
        Inventory.Clear();
        Account.SetMoney(60000);
        JEventHandler.HandleEvent("GoToShop");
        string screen = Play.Run("wait 0.5", "click btn_ItemBox", "click Slot_BoxTier1.btnBuy", "screen");
        Item item = Assert.Single(Inventory);
        Assert.Contains(item.GetItemName(), new[] { CodeBook_Item.TestArmor1, CodeBook_Item.TestArmor2, CodeBook_Item.TestWeapon1 });
        Assert.Contains("txtItemName: " + item.GetItemName(), screen);
        // The balance drops from 60,000 to 10,000, so a tier-1 box costs 50,000.
        Assert.Contains("TextMoney: 10,000", screen);
        Play.Run("click btnClose", "wait 1.1");
        Assert.Null(GameObject.Find("panel_BoxOpen"));
        // Short balance, then an unknown box: no item, no panel.
        Play.Run("click Slot_BoxTier1.btnBuy");
        GameObject.Find("Slot_BoxRing").GetComponent<Slot_Box>().boxName = "BoxUnknown";
        Account.SetMoney(60000);
        Play.Run("click Slot_BoxRing.btnBuy");
        Assert.Single(Inventory);
        Assert.Null(GameObject.Find("panel_BoxOpen"));
    }

    [Fact]
    public void BoxCodesMakeNewEquipmentWithTheirGradeAndOptions()
    {
        foreach (string code in new[] { CodeBook_Item.TestArmor1, CodeBook_Item.TestArmor2, CodeBook_Item.TestWeapon1 })
        {
            var item = (Equipment_Item)Item_Manager.instance.GenerateItem(code);
            Assert.Equal(code, item.GetItemName());
            Assert.NotSame(item, Item_Manager.instance.GenerateItem(code));
            Assert.Equal(1, item.GetLevel());
            Assert.NotEmpty(item.GetItemDefaultOptionList());
            Assert.Equal(item.GetSizeExtraOption(), item.GetItemExtraOptionList().Count);
            // InRange includes both bounds, so every extra option value has to be at least its
            // minimum and strictly below its maximum.
            Assert.All(item.GetItemExtraOptionList(), o => Assert.InRange(o.GetValue(), o.GetMinValue(), o.GetMaxValue() - 1));
        }
        var armor = new TestArmor2();
        Assert.Equal(Equipment_Item.Type_Armor, armor.GetItemType());
        Assert.Equal(6, armor.GetMaxLevel());
        Assert.Equal(Equipment_Item.Type_Weapon, new TestWeapon1().GetItemType());
        Assert.Null(Item_Manager.instance.GenerateItem("BoxUnknown"));
    }

    [Fact]
    public void ListFiltersByTabAndACellShowsTheItemWithItsOptions()
    {
        var weapon = new TestWeapon1();
        OpenInventory(new TestArmor1(), weapon, new TestArmor2());
        // The list opens on the weapon tab and shows only the weapon. The armor tab shows the two
        // armors in their inventory order, and the accessory tab shows nothing.
        Assert.Equal(new[] { weapon.GetItemName() }, ActiveCells());
        Play.Run("click btnArmor");
        Assert.Equal(new[] { CodeBook_Item.TestArmor1, CodeBook_Item.TestArmor2 }, ActiveCells());
        Play.Run("click btnAccessory");
        Assert.Empty(ActiveCells());
        string screen = Play.Run("click btnWeapon", "click ItemSlot", "screen");
        Assert.Contains("Selected_textItemName: " + weapon.GetItemName(), screen);
        Assert.Contains("textOption: " + CodeBook_Option.Damage, screen);
        Assert.Equal(2 + 2, Object.FindObjectsOfType<Slot_ItemOption>().Length);
    }

    [Fact]
    public void EquipReplacesTheItemOfItsTypeAndShowsBothSideBySide()
    {
        var worn = new TestArmor1();
        var picked = new TestArmor2();
        // The worn armor is equipped through the manager before the screen opens, so the equipped
        // panel is already filled when the picked armor is selected.
        Player_Manager.instance.equipment_Item_Manager.EquipItem(worn);
        OpenInventory(picked, worn);
        string screen = Play.Run("click btnArmor", "click ItemSlot", "screen");
        Assert.Contains("Equiped_textItemName: " + worn.GetItemName(), screen);
        Assert.Contains("Selected_textItemName: " + picked.GetItemName(), screen);
        screen = Play.Run("click btnEquip", "screen");
        Assert.Same(picked, Player_Manager.instance.equipment_Item_Manager.GetEquipedItem(Equipment_Item.Type_Armor));
        Assert.True(picked.IsEquiped());
        Assert.False(worn.IsEquiped());
        Assert.Contains("Equiped_textItemName: " + picked.GetItemName(), screen);
        // Equipping swaps the armor slot to the picked item, clears the old item's equipped flag,
        // and shows the new item at level +1.
        Assert.Contains("slotArmor.itemLevel: +1", screen);
    }

    [Fact]
    public void ReinforcePaysEachTryAndStopsAtTheMaxLevel()
    {
        var item = new TestWeapon1();
        OpenInventory(item);
        Play.Run("click ItemSlot");
        Account.SetMoney(0);
        // With no money, the click must leave the item at level 1.
        Play.Run("click reinforce");
        Assert.Equal(1, item.GetLevel());
        Account.SetMoney(100000);
        long paid = 0;
        for (int tries = 0; item.GetLevel() < item.GetMaxLevel() && tries < 100; tries++)
        {
            // The price is read before each click, so paid sums the cost of every attempt at the
            // level it was made. The 100-try cap ends the loop if the level never reaches its
            // maximum.
            paid += item.GetCostUpgradePrice();
            Play.Run("click reinforce");
        }
        Assert.Equal(3, item.GetLevel());
        Assert.Equal(100000 - paid, Account.GetMoney());
        Assert.Contains("itemLevel: +3", Play.Run("screen"));
        // A click at the max level of 3 must neither raise the level nor charge anything.
        Play.Run("click reinforce");
        Assert.Equal(3, item.GetLevel());
        Assert.Equal(100000 - paid, Account.GetMoney());
    }

    [Fact]
    public void CloseReturnsTheCellsAndGoesBackToTheTown()
    {
        OpenInventory(new TestWeapon1());
        Slot_Item cell = Object.FindObjectsOfType<Slot_Item>().First(s => s.name == "ItemSlot");
        Play.Run("click btnClose", "wait 0.2");
        Assert.Equal("UI_Town", SceneManager.GetActiveScene().name);
        // Closing must send the cell back to the WaitList parent and the scene back to UI_Town.
        Assert.Equal("WaitList", cell.transform.parent.name);
    }
}
