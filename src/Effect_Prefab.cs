/*
 * Base for pooled effects. ActiveEffect stores size and speed, lets the subclass apply them in
 * SetOption, activates the object and schedules DestroyEffect after destoryTime / effectSpeed
 * seconds. ActiveEffectNoDestroy does the same without the timer. DestroyEffect deactivates the
 * object and hands it back to JObject_Manager, and its isActive guard makes repeat calls do
 * nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class Effect_Prefab : MonoBehaviour
{
    protected float effectSize;
    protected float effectSpeed;
    private bool isActive;

    protected abstract void SetOption();

    protected float destoryTime = 1f;

    public void ActiveEffect(float effectSize = 1f, float effectSpeed = 1f)
    {
        this.effectSize = effectSize;
        this.effectSpeed = effectSpeed;
        // SetOption runs before activation, so the effect already has its size and speed on its
        // first visible frame.
        SetOption();
        gameObject.SetActive(true);
        isActive = true;
        StartCoroutine("AutoDestroy");
    }

    public void ActiveEffectNoDestroy(float effectSize, float effectSpeed)
    {
        this.effectSize = effectSize;
        this.effectSpeed = effectSpeed;
        SetOption();
        gameObject.SetActive(true);
        isActive = true;
    }

    public void DestroyEffect()
    {
        if (isActive)
        {
            isActive = false;
            gameObject.SetActive(false);
            JObject_Manager.instance.ReturnObject(gameObject);
        }
    }

    private IEnumerator AutoDestroy()
    {
        // With destoryTime 3 and effectSpeed 2 the wait is 1.5 seconds; a faster effect returns
        // sooner.
        yield return new WaitForSeconds(destoryTime / effectSpeed);
        DestroyEffect();
    }
}
