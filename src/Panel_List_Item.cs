/*
 * Inventory list with weapon, armor and accessory tabs. Start makes one pooled slot per item in
 * the player's inventory and then applies the current tab filter. A tab button sets showType and
 * runs the filter again, which refreshes each slot and shows or hides it by item type. Closing
 * returns all slots to JObject_Manager, loads the UI_Town scene and shows the town background.
 * Slots are built only in Start, so items added to the inventory later get no slot here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Panel_List_Item : MonoBehaviour
{
    /// <summary>
    /// showType starts at zero, so the weapon tab is the one shown first.
    /// </summary>
    private const int ShowWeaponType = 0;
    private const int ShowArmorType = 1;
    private const int ShowAccessoryType = 2;
    /// <summary>
    /// Type code that splits the list: equal means weapon, below means armor, above means
    /// accessory; for example type 2 shows under armor and type 6 under accessories.
    /// </summary>
    private const int WeaponItemType = 4;

    [Header("BtnTap")]
    public Button btnWeapon;
    public Button btnArmor;
    public Button btnAccessory;

    [Header("ItemSlot")]
    public GameObject itemSlotList;

    public Button btnClose;

    private int showType;
    /// <summary>
    /// Slots taken from the pool, one per inventory item, in inventory order.
    /// </summary>
    private List<Slot_Item> slotList = new List<Slot_Item>();

    // Start is called before the first frame update
    public void Start()
    {
        btnWeapon.onClick.AddListener(() => ShowWeapons());
        btnArmor.onClick.AddListener(() => ShowArmors());
        btnAccessory.onClick.AddListener(() => ShowPendents());
        

        // Slots must exist before the first filter pass, which only walks slotList.
        InitItemList();
        UpdateItemList();

        btnClose.onClick.AddListener(() => CloseUI());
    }

    public void UpdateItemList()
    {
        for (int i = 0; i < slotList.Count; i++)
        {
            // Redraws the slot from its item so level and equipped changes show up; it also
            // activates the slot, and the filter below then decides the final state.
            slotList[i].ShowItem();
            int type = ((Equipment_Item)slotList[i].GetItem()).GetItemType();
            // Any showType other than the weapon and armor values falls to the accessory branch.
            if (showType == ShowWeaponType)
            {
                if (type == WeaponItemType)
                {
                    slotList[i].gameObject.SetActive(true);
                }
                else
                {
                    slotList[i].gameObject.SetActive(false);
                }
            }
            else if (showType == ShowArmorType)
            {
                if (type < WeaponItemType)
                {
                    slotList[i].gameObject.SetActive(true);
                }
                else
                {
                    slotList[i].gameObject.SetActive(false);
                }
            }
            else
            {
                if (type > WeaponItemType)
                {
                    slotList[i].gameObject.SetActive(true);
                }
                else
                {
                    slotList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    private void InitItemList()
    {
        // Read once here; the list is not read again while the panel is open.
        List<Item> list = Player_Manager.instance.inventory_Manager.GetPlayerItemList();

        for (int i = 0; i < list.Count; i++)
        {
            // Slots come from the pool and are kept in slotList so CloseUI can return them.
            Slot_Item tmpSlot = JObject_Manager.instance.GetObject("ItemSlot").GetComponent<Slot_Item>();
            tmpSlot.SetItem(list[i]);
            tmpSlot.transform.SetParent(itemSlotList.transform);

            slotList.Add(tmpSlot);
        }
    }

    private void ShowWeapons()
    {
        showType = ShowWeaponType;
        UpdateItemList();
    }

    private void ShowArmors()
    {
        showType = ShowArmorType;
        UpdateItemList();
    }

    private void ShowPendents()
    {
        showType = ShowAccessoryType;
        UpdateItemList();
    }

    private void CloseUI()
    {
        // Slots are handed back to JObject_Manager before the scene changes, and the list is
        // cleared so a later pass finds no stale slots.
        for (int i = 0; i < slotList.Count; i++)
        {
            JObject_Manager.instance.ReturnObject(slotList[i].gameObject);
        }
        slotList.Clear();
        SceneManager.LoadScene("UI_Town");
        // Runs after LoadScene is called, through the static Town_Manager instance.
        Town_Manager.instance.ShowBackground(true);
    }
}
