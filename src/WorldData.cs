/*
 * Base for a mine world. It holds the current floor and per-floor weighted pools of area tiers and
 * ore codes, and it keeps floor moves between 1 and the highest floor given an ore weight.
 * Subclasses fill the pools in SetAreasEachFloor and SetOresEachFloor, which the constructor
 * calls, so the floor limits are settled once construction ends.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class WorldData
{
    int floor = 1;
    /// <summary>
    /// Only AddOreDropRate raises this value; AddArea leaves it alone, so a world without ore
    /// entries has one floor.
    /// </summary>
    int maxFloor = 1;

    int worldLevel = 0;

    Dictionary<int, List<int>> areaListEachFloor = new Dictionary<int, List<int>>();
    Dictionary<int, List<string>> oreListEachFloor = new Dictionary<int, List<string>>();

    public WorldData(int worldLevel)
    {
        this.worldLevel = worldLevel;

        SetAreasEachFloor();
        SetOresEachFloor();
    }

    public int GetWorldLevel()
    {
        return worldLevel;
    }

    public int GetFloor()
    {
        return floor;
    }

    public bool CanNextFloor()
    {
        if (floor == maxFloor)
        {
            return false;
        }

        return true;
    }

    public bool CanBeforeFloor()
    {
        if(floor == 1)
        {
            return false;
        }

        return true;
    }

    public bool NextFloor()
    {
        // At the last floor nothing changes and false is returned; otherwise the floor label is
        // rewritten with the world name and the new floor number.
        if (floor == maxFloor)
        {
            return false;
        }
        floor++;

        UIControll_Manager.instance.text_Floor.text = GetWorldName() + " 지하 " + floor + "층";

        return true;
    }

    public bool BeforeFloor()
    {
        if (floor == 1)
        {
            return false;
        }
        floor--;

        UIControll_Manager.instance.text_Floor.text = GetWorldName() + " 지하 " + floor + "층";

        return true;
    }


    #region areaworld

    public abstract string GetWorldName();

    protected abstract void SetAreasEachFloor();

    public bool IsFinalFloor()
    {
        if (floor == maxFloor)
        {
            return true;
        }

        return false;
    }

    public void AddArea(int floor, int tier, int frequency)
    {
        if (areaListEachFloor.ContainsKey(floor) == false)
        {
            areaListEachFloor.Add(floor, new List<int>());
        }

        for (int i = 0; i < frequency; i++)
        {
            areaListEachFloor[floor].Add(tier);
        }
    }

    /// <summary>
    /// Returns the BOSS tier on every floor.
    /// </summary>
    public int GetRandomAreaTier()
    {
        return (int)AreaTier.BOSS;
    }

    #endregion areaworld

    #region oreworld

    protected abstract void SetOresEachFloor();

    public void AddOreDropRate(int floor, string oreCode, int frequency)
    {
        if (oreListEachFloor.ContainsKey(floor) == false)
        {
            oreListEachFloor.Add(floor, new List<string>());
        }

        for (int i = 0; i < frequency; i++)
        {
            oreListEachFloor[floor].Add(oreCode);
        }

        if (maxFloor < floor)
        {
            maxFloor = floor;
        }
    }

    public string GetRandomOreCode()
    {
        // Each code sits in the pool once per weight point, so a uniform index gives odds of
        // weight divided by total. A floor with no ore entries throws KeyNotFoundException.
        return oreListEachFloor[floor][Random.Range(0, oreListEachFloor[floor].Count)];
    }

    #endregion oreworld
}
