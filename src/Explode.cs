/*
 * Pooled projectile that damages any ore it collides with, using the player's stat and the attack
 * skill's damage rate. It returns itself to the object pool three seconds after being enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Explode : MonoBehaviour
{
    public bool isE;

    private void OnEnable()
    {
        StartCoroutine(AutoDestroy());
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
            OnHitable ore = collision.collider.GetComponent<OnHitable>();

            int fixAttack = Player_Manager.instance.ability_Manager.GetStatDamage();
            // Example: stat 80 at rate 150 gives (int)(80 * 150 * 0.01) = 120.
            int damage = (int)(fixAttack * Player_Manager.instance.skill_Manager.GetAttackSkill().GetDamageRate() * 0.01f);
            ore.OnHit(damage);

            StartCoroutine(AutoDestroy());
        }
    }

    private void HandleEffect(Collision collision)
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Boom).GetComponent<Effect_Prefab>();
        effect.gameObject.transform.position = collision.contacts[0].point;

        if(isE)
        { effect.ActiveEffect(2f, 1f); }

        else
        { effect.ActiveEffect(1f, 1f); }
    }
}
