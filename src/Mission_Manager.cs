using System.Collections.Generic;

/// <summary>
/// The mining log (how many of each ore were broken) and the missions built on it: six levels for
/// every mission ore, each of which also gets its own efficiency. Create it after the ore list is
/// registered and after the efficiency manager, since the missions are made from that list.
/// </summary>
public class Mission_Manager
{
    private List<Mission> missionList = new List<Mission>();

    // 광물 이름 -> 캔 갯수
    private Dictionary<string, int> minningLog = new Dictionary<string, int>();

    public Mission_Manager()
    {
        List<string> oreList = OreManager.GetOreList();
        for (int i = 0; i < oreList.Count; i++)
        {
            World_Manager.instance.efficient_Manager.AddEfficient(oreList[i]);
            for (int level = 1; level <= 6; level++)
            {
                AddMission(new Mission(oreList[i], level));
            }
        }
    }

    public void AddMission(Mission mission)
    {
        mission.index = missionList.Count;
        missionList.Add(mission);
    }

    public List<Mission> GetMissionList()
    {
        return missionList;
    }

    /// <summary>
    /// Counts one more broken ore and passes the running total to every mission; each mission
    /// keeps only the total for its own ore.
    /// </summary>
    public void AddMinningLog(string oreName)
    {
        if (minningLog.ContainsKey(oreName))
        {
            minningLog[oreName]++;
        }
        else
        {
            minningLog.Add(oreName, 1);
        }

        for (int i = 0; i < missionList.Count; i++)
        {
            missionList[i].UpdateMission(oreName, minningLog[oreName]);
        }
    }

    /// <summary>
    /// Sets the count, as the save data does, and passes it to every mission like AddMinningLog.
    /// </summary>
    public void SetMinningLog(string oreName, int num)
    {
        minningLog[oreName] = num;

        for (int i = 0; i < missionList.Count; i++)
        {
            missionList[i].UpdateMission(oreName, num);
        }
    }

    /// <summary>
    /// An ore never broken gives 0.
    /// </summary>
    public int GetMinningLog(string oreName)
    {
        if (minningLog.ContainsKey(oreName))
        {
            return minningLog[oreName];
        }

        return 0;
    }
}
