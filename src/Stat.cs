using System.Collections.Generic;

/// <summary>
/// One stat level. A level-up costs the base cost times the next level, in gold or in gem stones.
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
    /// Set directly by the save data, without notifying.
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
    /// Short of gold nothing changes; the observers are notified either way.
    /// </summary>
    public void StatLevelUP()
    {
        if (Player_Manager.instance.account_Manager.UseMoney(StatLevelUPCost()))
        {
            value++;
        }

        NotifyObservers();
    }

    public void StatLevelUPGem()
    {
        if (Player_Manager.instance.account_Manager.UseGemStone(StatLevelUPCostGem()))
        {
            value++;
        }

        NotifyObservers();
    }

    public void StateLevelUPNoCost()
    {
        value++;

        NotifyObservers();
    }

    /// <summary>
    /// Attaching notifies, as JResource does, so the new observer shows the level at once.
    /// </summary>
    public void AttachObserver(JObserver observer)
    {
        observers.Add(observer);
        NotifyObservers();
    }

    public void NotifyObservers()
    {
        for (int i = 0; i < observers.Count; i++)
        {
            observers[i].UpdateObserver();
        }
    }
}
