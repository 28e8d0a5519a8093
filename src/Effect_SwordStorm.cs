/*
 * Sword storm projectile. FireStorm activates the effect at size 3 without the base timer, pushes
 * the rigidbody along vec, and two seconds later stops it and returns it to the pool. Every
 * trigger it enters is hit with damage worked out from the player's damage stat and the current
 * attack skill's damage rate. A Boom effect then spawns at the storm's position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Effect_SwordStorm : Effect_Prefab
{
    public GameObject effect;
    public SphereCollider colliderStorm;
    public Rigidbody rigidbodyStorm;

    private int damage;

    private void Awake()
    {
        destoryTime = 3f;
    }
    protected override void SetOption()
    {
        effect.transform.localScale = new Vector3(1 * effectSize, 1 * effectSize, 1 * effectSize);
    }

    public void FireStorm(int damage, float speed, Vector3 vec)
    {
        this.damage = damage;
        // The untimed activation is used because AutoDestroyStorm ends the storm after 2 seconds,
        // rather than destoryTime's 3.
        ActiveEffectNoDestroy(3, 1);
        rigidbodyStorm.AddForce(vec * speed, ForceMode.Acceleration);
        StartCoroutine("AutoDestroyStorm");
    }

    private IEnumerator AutoDestroyStorm()
    {
        yield return new WaitForSeconds(2f);
        // Velocity is cleared before pooling, so a reused storm does not start with leftover
        // motion.
        rigidbodyStorm.velocity = Vector3.zero;
        DestroyEffect();
    }

    private void OnTriggerEnter(Collider collision)
    {
        int stat = Player_Manager.instance.ability_Manager.GetStatDamage();
        // The rate acts as a percentage: stat 50 with rate 200 comes to about 100, truncated to an
        // int.
        int damage = (int)(stat * Player_Manager.instance.skill_Manager.GetAttackSkill().GetDamageRate() * 0.01f);
        collision.gameObject.GetComponent<OnHitable>().OnHit(damage);
        HandleEffect(collision.transform);
    }

    private void HandleEffect(Transform transform)
    {
        // Boom spawns at the storm's own position and rotation, at size 2.
        Effect_Prefab hitEffect = JObject_Manager.instance.GetObject(CodeBook_Effect.Boom).GetComponent<Effect_Prefab>();
        hitEffect.gameObject.transform.position = this.transform.position;
        hitEffect.gameObject.transform.rotation = this.transform.rotation;
        hitEffect.ActiveEffect(2, 1);
    }
}
