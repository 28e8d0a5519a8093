/*
 * JResource that refills itself toward maxValue. From Start it adds refill * 0.016 roughly every
 * 0.016 seconds, clamps at maxValue, and notifies observers after every tick, even when nothing
 * changed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JResource_Refill : JResource
{
    public float maxValue;
    public float refill; // 초당 체력 회복량
    private float refillPerTick; // 하나의 Tick에서의 체력 회복량(refill * 히트박스 주기)

    public void ResetValue()
    {
        value = maxValue;
        NotifyObservers();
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
        // Registers by GameObject name; a second registration of the same name replaces the first.
        JResource_Manager.AddJResource(this);

        // Starts full. refillPerTick is computed from refill here, so values set in the inspector
        // before Start take effect.
        value = maxValue;
        SetRefillPerTick();

        // Unlike JResource_Layer, this loop starts even when refill is zero.
        StartCoroutine(SteminaRefill());
    }

    IEnumerator SteminaRefill()
    {
        RefillValue();
        NotifyObservers();

        yield return new WaitForSeconds(0.016f);

        StartCoroutine(SteminaRefill());
    }
}
