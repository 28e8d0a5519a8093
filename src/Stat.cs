using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One stat level. Each level-up costs more than the last: the gold and gem costs are the base
/// cost times the next level, so a base of 10 costs 10 at level 0 and 50 at level 4.
/// </summary>
public class Stat
{
    private int value;

    private int levelUPCost;
    private int levelUPCostGem;

    //관찰자
    private List<JObserver> observers = new List<JObserver>();

    public Stat(int levelUPCost, int levelUPCostGem)
    {
        this.levelUPCost = levelUPCost;
        this.levelUPCostGem = levelUPCostGem;
    }

    /// <summary>
    /// Setting the level directly, as the save data does, does not notify observers.
    /// </summary>
    public int Value
    {
        get { return value; }
        set { this.value = value; }
    }

    public int StatLevelUPCost()
    {
        return levelUPCost * (value + 1);
    }

    public int StatLevelUPCostGem()
    {
        return levelUPCostGem * (value + 1);
    }

    /// <summary>
    /// Pays the gold cost; with too little gold nothing changes, but observers are still notified.
    /// </summary>
    public void StatLevelUP()
    {
        if (Player_Manager.instance.account_Manager.UseMoney(StatLevelUPCost()))
        {
            value++;
        }

        NotifyObservers();
    }

    /// <summary>
    /// Pays the gem cost; with too few gems nothing changes, but observers are still notified.
    /// </summary>
    public void StatLevelUPGem()
    {
        if (Player_Manager.instance.account_Manager.UseGemStone(StatLevelUPCostGem()))
        {
            value++;
        }

        NotifyObservers();
    }

    /// <summary>
    /// Free level, granted by items.
    /// </summary>
    public void StateLevelUPNoCost()
    {
        value++;

        NotifyObservers();
    }

    public void AttachObserver(JObserver observer)
    {
        observers.Add(observer);
        // Attaching notifies every observer at once, so the new one shows the current level
        // immediately.
        NotifyObservers();
    }

    /// <summary>
    /// The count is read once, so observers added during notification are not called this round.
    /// </summary>
    public void NotifyObservers()
    {
        int count = observers.Count;
        for (int i = 0; i < count; i++)
        {
            observers[i].UpdateObserver();
        }
    }
}
