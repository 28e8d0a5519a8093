/*
 * Hub for the equipment screen that slots and panels find by the object name Equipment. It
 * forwards item clicks to the selected-item panel and refreshes the list, ability and equipped
 * panels.
 */
using UnityEngine;

public class UI_Equipment_Controller : MonoBehaviour
{
    [Header("Panel_SelectedItem")]
    public Panel_SelectedItem panel_SelectedItem;

    [Header("Pnael_EquipedItem")]
    public Panel_Equiped_Item panel_Equiped_Item;

    [Header("Pnael_ListItem")]
    public Panel_List_Item panel_List_Item;

    [Header("Panel_Ability")]
    public Panel_Ability panel_Ability;

    /// <summary>
    /// Runs after equipping or reinforcing: list first, then abilities, then equipped slots.
    /// </summary>
    public void UpdateAll()
    {
        UpdateItemList();
        UpdateAbility();
        UpdateEquiped();
    }
    
    public void ShowPanel_SelectedItem(bool show, Item item)
    {
        // show is passed on, but the panel activates itself either way.
        panel_SelectedItem.ShowPanel(show, item);
    }

    public void UpdateItemList()
    {
        panel_List_Item.UpdateItemList();
    }

    public void UpdateAbility()
    {
        panel_Ability.UpdatePanelAbility();
    }

    public void UpdateEquiped()
    {
        panel_Equiped_Item.UpdateEquipedItem();
    }

   


}
