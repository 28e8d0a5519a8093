/*
 * Named numeric resource that registers itself with JResource_Manager on Start. It calls
 * UpdateObserver on each attached observer whenever AddValue or SubValue changes its value.
 */
using System.Collections.Generic;
using UnityEngine;

public class JResource : MonoBehaviour
{
    public float value;

    protected List<JObserver> observers = null;

    private void Start()
    {
        JResource_Manager.AddJResource(this);
    }

    public float GetValue()
    {
        return value;
    }

    public void AddValue(float value)
    {
        this.value += value;
        NotifyObservers();
    }

    public void SubValue(float value)
    {
        this.value -= value;
        NotifyObservers();
    }

    /// <summary>
    /// The check is inclusive, so a value of 50 covers a cost of 50. Nothing is subtracted here.
    /// </summary>
    public bool IsEnoughValue(float value)
    {
        if(this.value >= value)
        { return true; }

        return false;
    }

    public void AttachObserver(JObserver observer)
    {
        if (observers == null)
        { observers = new List<JObserver>(); }

        observers.Add(observer);

        // Notifies every observer, not only the new one, so the new observer shows the current
        // value at once.
        NotifyObservers();
    }

    protected void NotifyObservers()
    {
        if (observers == null)
        { return; }

        int count = observers.Count;

        for (int i = 0; i < count; ++i)
        { observers[i].UpdateObserver(); }
    }

    

}
