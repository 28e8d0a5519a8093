/*
 * Builds one UI slot per mission once, in Awake, storing each under the key oreName + level.
 * Whenever the panel is enabled, each mission is matched to its slot by the same key.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelMissionController : MonoBehaviour{
    public GameObject slotMission;
    public GameObject missionSlotListParent;
    private List<Mission> missionList;
    private bool first = true;
    private Dictionary<string, SlotMission> slotMissionMap = new Dictionary<string, SlotMission>();

    void Awake(){
        SetMissionList();
    }

    /// <summary>
    /// Awake runs before the first OnEnable, so the map is filled first. A mission added to the
    /// manager after Awake has no slot and would fail this lookup.
    /// </summary>
    void OnEnable(){
        missionList = World_Manager.instance.mission_Manager.GetMissionList();
        for (int i = 0; i < missionList.Count; i++){
            slotMissionMap[missionList[i].oreName + missionList[i].level].SetMission(missionList[i]);
        }
    }

    private void SetMissionList(){
        missionList = World_Manager.instance.mission_Manager.GetMissionList();
        for (int i = 0; i < missionList.Count; i++){
            SlotMission sMission = Instantiate(slotMission).GetComponent<SlotMission>();
            sMission.SetMission(missionList[i]);
            sMission.transform.SetParent(missionSlotListParent.transform);
            // Dictionary.Add throws if two missions share the same ore name and level, because
            // they produce the same key.
            slotMissionMap.Add(missionList[i].oreName + missionList[i].level, sMission);
        }

        // The canvas scaler is switched on only after the slots have been created and parented.
        if (first){
            TownController.instance.canvasScaler.enabled = true;
            first = false;
        }
    }
}
