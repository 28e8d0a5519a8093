/*
 * Layered resource: value runs from 0 to maxValue within the current layer, and a layer is used up
 * when a charge empties the bar. A coroutine refills the value roughly every 0.016 seconds, capped
 * at maxValue, and observers are notified after each change and each refill tick. IsEnoughValue
 * both tests and pays a cost, and its return code tells the caller whether to retry after a layer
 * drop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JResource_Layer : MonoBehaviour
{
    public float value;
    public float maxValue;
    public float refill; // 초당 체력 회복량
    private float refillPerTick; // 하나의 Tick에서의 체력 회복량(refill * 히트박스 주기)

    public int layer = 1;
    public int maxLayer = 1;

    private List<JObserver> observers = null;

    public void SetJResource_Layer(int layer, float value, float refill)
    {
        this.maxLayer = layer;
        this.maxValue = value;

        SetRefillValue(refill);
        ResetValue();
    }

    public int GetLayer()
    {
        return layer;
    }

    public int GetMaxLayer()
    {
        return maxLayer;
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

    public void ResetValue()
    {
        layer = maxLayer;
        value = maxValue;
        NotifyObservers();
    }

    /// <summary>
    /// Example with layer 2, maxValue 100, value 30 and cost 50: the check fails, value drops to 0,
    /// the layer falls to 1 and the bar refills to 100, returning -1. Retrying the cost of 50 then
    /// leaves 50 and returns 1. The test is strict, so a cost equal to value takes the failing
    /// path.
    /// </summary>
    public int IsEnoughValue(float value)
    {
        if (this.value > value)
        {
            this.value -= value;
            NotifyObservers();
            return 1; // 충분히 가능하고 값까지 계산했다는 표식. 
        }

        this.value = 0f;

        if (layer == 1)
        { NotifyObservers(); return 0; } // 충분하지 않다는 표식.
        
        else
        { 
            layer--;
            this.value = maxValue;
            NotifyObservers();
            return -1; // layer을 깎아서 재계산을 요구하는 표식.
        }
    }

    public void SetMaxValue(float maxValue)
    {
        this.maxValue = maxValue;
        
        NotifyObservers();
    }

    public float GetMaxValue()
    {
        return maxValue;
    }

    private void SetRefillValue(float refill)
    {
        this.refill = refill;
        SetRefillPerTick();
    }

    private void SetRefillPerTick()
    {
        // This is the per-tick share of the per-second rate: a refill of 10 gives 0.16 per
        // 0.016-second tick.
        refillPerTick = refill * 0.016f;
    }

    private void RefillValue()
    {
        if (value < maxValue)
        {
            value += refillPerTick;

            if (value > maxValue)
            { value = maxValue; }
        }
    }

    void Start()
    {
        value = maxValue;
        SetRefillPerTick();

        // When refill is zero, no refill coroutine starts. Start sets value but leaves layer as it
        // is.
        if (refillPerTick != 0)
        { StartCoroutine(SteminaRefill()); }
    }

    IEnumerator SteminaRefill()
    {
        RefillValue();
        NotifyObservers();

        yield return new WaitForSeconds(0.016f);

        StartCoroutine(SteminaRefill());
    }

    public void AttachObserver(JObserver observer)
    {
        if (observers == null)
        { observers = new List<JObserver>(); }

        observers.Add(observer);
    }

    private void NotifyObservers()
    {
        if (observers == null)
        { return; }

        int count = observers.Count;

        for (int i = 0; i < count; ++i)
        { observers[i].UpdateObserver(); }
    }
}
