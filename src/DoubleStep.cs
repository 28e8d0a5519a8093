/*
 * Pooled two-slash attack. Each time it is enabled, it opens its sphere collider for two windows
 * of about 0.1 seconds, spawning a right slash effect for the first window and a left one for the
 * second. Any ore that collides while the collider is open takes damage from the player's stat and
 * the attack skill's damage rate. Three seconds after being enabled, the object goes back to the
 * object pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoubleStep : MonoBehaviour
{
    private SphereCollider collider;

    void Awake()
    {
        collider = GetComponent<SphereCollider>();
    }

    /// <summary>
    /// Both coroutines restart on every enable, because pooled objects are reused rather than
    /// recreated.
    /// </summary>
    private void OnEnable()
    {
        StartCoroutine(StartAttack());
        StartCoroutine(AutoDestroy());
    }

    IEnumerator StartAttack()
    {
        collider.enabled = true;

        HandleEffect();

        yield return new WaitForSeconds(0.1f);

        // The collider is switched off for a frame between the slashes, so contacts end and
        // collisions in either window deal damage.
        collider.enabled = false;
        yield return null;
        collider.enabled = true;

        HandleEffectLeft();

        yield return new WaitForSeconds(0.1f);

        collider.enabled = false;
    }

    IEnumerator AutoDestroy()
    {
        yield return new WaitForSeconds(3f);

        JObject_Manager.instance.ReturnObject(this.gameObject);
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.CompareTag("Ore"))
        {
            Ore ore = collision.collider.GetComponent<Ore>();

            int fixAttack = Player_Manager.instance.ability_Manager.GetStatDamage();
            // Example: stat 120 with a damage rate of 250 gives (int)(120 * 250 * 0.01) = 300.
            int damage = (int)(fixAttack * Player_Manager.instance.skill_Manager.GetAttackSkill().GetDamageRate() * 0.01f);
            ore.OnHit(damage);
        }
    }

    IEnumerator Hit(Ore ore, int damage)
    {
        ore.OnHit(damage);

        yield return new WaitForSeconds(0.1f);

        ore.OnHit(damage);
    }

    private void HandleEffect(Collision collision)
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Slash_Right).GetComponent<Effect_Prefab>();
        effect.gameObject.transform.position = transform.position;
        effect.gameObject.transform.rotation = transform.rotation;
        effect.ActiveEffect(5f, 1f);
    }

    private void HandleEffect()
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Slash_Right).GetComponent<Effect_Prefab>();
        effect.gameObject.transform.position = transform.position;
        effect.gameObject.transform.rotation = transform.rotation;
        effect.ActiveEffect(3f, 1f);
    }

    private void HandleEffectLeft()
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Slash_Left).GetComponent<Effect_Prefab>();
        effect.gameObject.transform.position = transform.position;
        // The left slash is parented to this object so it follows it. The right slash only copies
        // position and rotation once.
        effect.transform.SetParent(transform);
        effect.ActiveEffect(3f, 1f);
    }

}
