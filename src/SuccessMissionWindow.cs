using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The town's notice that a mission is ready to be claimed.
/// </summary>
public class SuccessMissionWindow : MonoBehaviour
{
    /// <summary>
    /// Shows itself while at least one mission waits to be claimed (condition 2), and hides
    /// otherwise.
    /// </summary>
    public void CheckSuccessMission()
    {
        List<Mission> missionList = World_Manager.instance.mission_Manager.GetMissionList();
        for (int i = 0; i < missionList.Count; i++)
        {
            if (missionList[i].Condition == 2)
            {
                gameObject.SetActive(true);
                return;
            }
        }

        gameObject.SetActive(false);
    }
}
