/*
 * Fills this panel with one pooled option slot for each default option, then one for each extra
 * option, under this panel's transform. ReturnSlots gives every slot back to JObject_Manager and
 * empties the list. SetItem does not clear earlier slots, so ReturnSlots must run before another
 * item is shown, or the new rows are added beside the old ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class Panel_ItemOption : MonoBehaviour
{
    private Equipment_Item item;

    /// <summary>
    /// Tracks every slot taken from the pool so ReturnSlots can give each one back.
    /// </summary>
    private List<GameObject> panelOptionList = new List<GameObject>();

    public void SetItem(Item item)
    {
        this.item = (Equipment_Item) item;

        ShowOptions();
    }

    public void ReturnSlots()
    {
        for (int i = 0; i < panelOptionList.Count; i++)
        {
            JObject_Manager.instance.ReturnObject(panelOptionList[i]);
        }
        panelOptionList.Clear();
    }

    private void ShowOptions()
    {
        // Default options come first, so they appear above the extra options.
        List<ItemDefaultOption> defaultOptionList = item.GetItemDefaultOptionList();
        for (int i = 0; i < defaultOptionList.Count; i++)
        {
            GetSlot().SetOption(defaultOptionList[i]);
        }

        List<ItemOption> extraOptionList = item.GetItemExtraOptionList();
        for (int i = 0; i < extraOptionList.Count; i++)
        {
            GetSlot().SetOption(extraOptionList[i]);
        }
    }

    private Slot_ItemOption GetSlot()
    {
        // Slots come from JObject_Manager under the key "Slot_ItemOption" and are activated here.
        GameObject slotObject = JObject_Manager.instance.GetObject("Slot_ItemOption");
        Slot_ItemOption slotOption = slotObject.GetComponent<Slot_ItemOption>();
        slotOption.gameObject.SetActive(true);

        slotOption.gameObject.transform.SetParent(this.gameObject.transform);

        // Added before returning, so each slot handed out is later returned by ReturnSlots.
        panelOptionList.Add(slotOption.gameObject);

        return slotOption;
    }
    

}
