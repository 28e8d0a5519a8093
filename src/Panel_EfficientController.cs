/*
 * On Awake, builds one SlotEfficient per name from the efficient manager's list, parents it under
 * efficientSlotListParent and indexes it by name. Each time the panel is enabled, it refreshes the
 * mining slot and every listed slot. OnEnable relies on the list and map that Awake builds. A
 * duplicate name in the list makes the map's Add throw, so later names get no slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Panel_EfficientController : MonoBehaviour
{
    public GameObject slotEfficient;
    public GameObject efficientSlotListParent;
    public SlotEfficient minningEfficient;
    private List<string> efficientList;
    private Dictionary<string, SlotEfficient> slotEfficientMap = new Dictionary<string, SlotEfficient>();

    private void Awake()
    {
        SetEfficientList();
    }


    private void OnEnable()
    {
        minningEfficient.UpdateSlot();
        for (int i = 0; i < efficientList.Count; i++)
        {
            slotEfficientMap[efficientList[i]].UpdateSlot();
        }
    }

    private void SetEfficientList()
    {
        efficientList = World_Manager.instance.efficient_Manager.GetEfficientList();

        for (int i = 0; i < efficientList.Count; i++)
        {
            SlotEfficient slot = Instantiate(slotEfficient).GetComponent<SlotEfficient>();
            slot.SetOreName(efficientList[i]);
            slot.transform.SetParent(efficientSlotListParent.transform);
            slotEfficientMap.Add(efficientList[i], slot);
        }
    }
}
