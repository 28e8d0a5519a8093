using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The inventory and equipment screen (UI_Inventory and UI_New_Equipment): the money label and
    /// the controller found as "Equipment", with the item list (its tabs, the pooled cells, close),
    /// the hidden selected-item panel (the equipped item beside the selected one), the equipped
    /// slots (each given its item type) and the ability panel.
    /// </summary>
    public static void UI_New_Equipment()
    {
        Make<TextMoney>("TextMoney", null, null, typeof(Text));
        Make<UI_Equipment_Controller>("Equipment", null, e =>
        {
            e.panel_SelectedItem = Make<Panel_SelectedItem>("panel_SelectedItem", e.transform, p =>
            {
                Prefix(p.panel_EquipedItem = Make<Panel_ItemInfoDetail>("panel_EquipedItem", p.transform), "Equiped_");
                Prefix(p.panel_SelectedItem = Make<Panel_ItemInfoDetail>("panel_SelectedItem", p.transform), "Selected_");
                p.btnClose = Make<Button>("btnClose_SelectedItem", p.transform);
            });
            e.panel_SelectedItem.gameObject.SetActive(false);
            e.panel_Equiped_Item = Make<Panel_Equiped_Item>("panel_Equiped_Item", e.transform, p =>
            {
                // In the order of the item types (Equipment_Item.Type_Helmet = 0 ... Type_Ring = 6).
                string[] slots = { "slotHelmet", "slotArmor", "slotHands", "slotBoots", "slotWeapon", "slotPendent", "slotRing" };
                for (int i = 0; i < slots.Length; i++)
                {
                    int type = i;
                    Slot<Slot_EquipedItem>(p.transform, s => s.itemType = type, slots[i]);
                }
            });
        });
    }
}
