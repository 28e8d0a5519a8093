/*
 * A pooled wind projectile. When enabled, it returns itself to JObject_Manager's pool after five
 * seconds. When it collides with an Ore-tagged collider, it deals the player's stat damage, scaled
 * by the attack skill's rate, in three hits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Storm : MonoBehaviour // 바람 한번의 공격
{
    Rigidbody rigidbody;

    private void Awake()
    {
        rigidbody = GetComponent<Rigidbody>();
    }

    private void OnEnable()
    {
        StartCoroutine(AutoDestroy());
    }

    IEnumerator AutoDestroy() // 자동으로 5초 뒤에 사라지도록
    {
        yield return new WaitForSeconds(5f);
        JObject_Manager.instance.ReturnObject(this.gameObject);
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.CompareTag("Ore"))
        {
            OnHitable ore = collision.collider.GetComponent<OnHitable>();
            int damage = Player_Manager.instance.ability_Manager.GetStatDamage();
            // The damage rate is a percentage: stat 200 with rate 150 gives 200*150*0.01 = 300,
            // and the int cast drops any fraction.
            int hitDamage = (int)(damage * Player_Manager.instance.skill_Manager.GetAttackSkill().GetDamageRate()*0.01f);
            StartCoroutine(Hit(ore, hitDamage));
            StartCoroutine(AutoDestroy());
        }
    }

    /// <summary>
    /// Applies the same damage three times, 0.1 seconds apart.
    /// </summary>
    IEnumerator Hit(OnHitable ore, int damage)
    {
        ore.OnHit(damage);
        yield return new WaitForSeconds(0.1f);
        ore.OnHit(damage);
        yield return new WaitForSeconds(0.1f);
        ore.OnHit(damage);
    }

    void HandleEffect(Collision collision)
    {
        Effect_Prefab effectPrefab = JObject_Manager.instance.GetObject(CodeBook_Effect.Spark).GetComponent<Effect_Prefab>();
        effectPrefab.gameObject.transform.position = collision.contacts[0].point;
        effectPrefab.ActiveEffect(1f, 1f);
    }
}
