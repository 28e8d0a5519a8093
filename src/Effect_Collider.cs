/*
 * Gives effect objects a timed lifetime: each enable waits destoryTime seconds, calls the
 * subclass's Reset, then deactivates the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class Effect_Collider : MonoBehaviour
{
    public float damage;
    public abstract void Reset();
    public float effectSize = 1f;
    public float effectSpeed = 1f;
    public float destoryTime = 0.3f;
    public float dash = 5f;
    private void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }
    private IEnumerator CheckIfAlive()
    {
        yield return new WaitForSeconds(this.destoryTime);
        // Reset runs before SetActive(false), while the object is still active.
        Reset();
        this.gameObject.SetActive(false);
    }
}
