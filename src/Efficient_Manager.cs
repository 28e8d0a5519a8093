/*
 * Tracks mining efficiency levels. Each ore registered through AddEfficient keeps its own level,
 * and any other ore name feeds one shared level. The level-up methods and the getters look the
 * name up first and fall back to the shared level.
 */
using System.Collections.Generic;

public class Efficient_Manager
{
    private int miningEfficient;
    private Dictionary<string, int> efficientMap = new Dictionary<string, int>();
    private List<string> efficientList = new List<string>();

    /// <summary>
    /// Rate per level is 50 for a registered ore and 5 for the shared level. A registered ore at
    /// level 3 gives 150; shared level 3 gives 15.
    /// </summary>
    private int efficient_OreRate = 50;
    private int efficient_MinningRate = 5;

    public void LevelUPEfficient(string oreName, int point)
    {
        if (efficientMap.ContainsKey(oreName))
        {
            efficientMap[oreName] += point;
        }

        else
        {
            miningEfficient += point;
        }
    }

    public void LevelUPEfficient(string oreName)
    {
        if (efficientMap.ContainsKey(oreName))
        {
            efficientMap[oreName]++;
        }

        else
        {
            miningEfficient += 1;
        }
    }

    public int GetEfficientLevel(string oreName)
    {
        if (efficientMap.ContainsKey(oreName))
        {
            return efficientMap[oreName];
        }

        return miningEfficient;
    }

    public int GetEfficientOreRate(string oreName)
    {
        if (efficientMap.ContainsKey(oreName))
        {
            return efficientMap[oreName] * efficient_OreRate;
        }

        return miningEfficient * efficient_MinningRate;
    }

    public int GetEfficientMinningRate()
    {
        return miningEfficient * efficient_MinningRate;
    }

    public void AddEfficient(string oreName)
    {
        efficientList.Add(oreName);
        // A repeated name throws on Dictionary.Add, after it has already been appended to the
        // list.
        efficientMap.Add(oreName, 0);
    }

    internal List<string> GetEfficientList()
    {
        // Returns the live list, so InitEfficient's Clear is visible to anyone holding it.
        return efficientList;
    }

    public void InitEfficient()
    {
        efficientList.Clear();
        efficientMap.Clear();
        miningEfficient = 0;
    }
}
