using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Groups the equipped-slot views by weapon, armour and accessory; each slot keeps its own item
/// type.
/// </summary>
public class Panel_Equiped_Item : MonoBehaviour
{
    [Header("Slot Weapon")]
    public Slot_EquipedItem slotWeapon;

    [Header("Slot Armor")]
    public Slot_EquipedItem slotHelmet;
    public Slot_EquipedItem slotArmor;
    public Slot_EquipedItem slotBoots;
    public Slot_EquipedItem slotHands;

    [Header("Slot Accessory")]
    public Slot_EquipedItem slotPendent;
    public Slot_EquipedItem slotRing;

    // Start is called before the first frame update
    void Start()
    {
        UpdateEquipedItem();
    }

    /// <summary>
    /// Each slot shows the equipped item of its own type, or stays empty.
    /// </summary>
    public void UpdateEquipedItem()
    {
        EquipmentItem_Manager equipment_Item_Manager = Player_Manager.instance.equipment_Item_Manager;
        Slot_EquipedItem[] slots = { slotWeapon, slotHelmet, slotArmor, slotBoots, slotHands, slotPendent, slotRing };
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].SetItem(equipment_Item_Manager.GetEquipedItem(slots[i].GetItemType()));
        }
    }
}
