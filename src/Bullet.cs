/*
 * Pooled projectile. FireBullet stores the damage, attaches a pooled trail effect as a child and
 * pushes the rigidbody forward. On a collision, the bullet and its trail go back to
 * JObject_Manager, any OnHitable on the hit collider takes the damage, and a BulletHit effect
 * spawns where the bullet was. Every time the bullet is enabled, a four-second timer also starts
 * that can return it and its trail to the pool. The trail reference is shared by firing, collision
 * and timeout, so FireBullet has to run before either of the others touches it.
 */
using System.Collections;
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public SphereCollider colliderBullet;
    public Rigidbody rigidbodyBullet;

    private Effect_Default effectObject;

    private bool isReturned;

    private int damage;

    public void FireBullet(string bulletEffect, int damage, float speed)
    {
        this.damage = damage;
        // Parenting the trail to the bullet makes it follow the flight; as an Effect_Default
        // played at speed 1, it returns itself after 3 / 1 = 3 seconds.
        effectObject = JObject_Manager.instance.GetObject(bulletEffect).GetComponent<Effect_Default>();
        effectObject.transform.position = transform.position;
        effectObject.transform.rotation = transform.rotation;
        effectObject.transform.SetParent(transform);
        effectObject.ActiveEffect(2, 1);
        rigidbodyBullet.AddForce(transform.forward * speed, ForceMode.Acceleration);
    }

    private void OnCollisionEnter(Collision collision)
    {
        JObject_Manager.instance.ReturnObject(effectObject.gameObject);
        JObject_Manager.instance.ReturnObject(gameObject);
        isReturned = true;
        rigidbodyBullet.velocity = Vector3.zero;
        // Only an object carrying an OnHitable component takes the damage.
        OnHitable hitable = collision.collider.GetComponent<OnHitable>();
        if (hitable != null)
            hitable.OnHit(damage);
        HandleEffect(collision.transform);
    }

    private void OnEnable()
    {
        // OnEnable runs on every activation, so a bullet reused from the pool gets a fresh timeout
        // each time.
        StartCoroutine(ReturnBullet());
    }

    private IEnumerator ReturnBullet()
    {
        yield return new WaitForSeconds(4);
        if(isReturned == false || gameObject.activeSelf)
        {
            JObject_Manager.instance.ReturnObject(effectObject.gameObject);
            JObject_Manager.instance.ReturnObject(gameObject);
            isReturned = false;
            rigidbodyBullet.velocity = Vector3.zero;
        }
    }

    /// <summary>
    /// Spawns the pooled BulletHit effect at this bullet's position and rotation, at size 2 and
    /// normal speed.
    /// </summary>
    private void HandleEffect(Transform transform)
    {
        Effect_Prefab hitEffect = JObject_Manager.instance.GetObject(CodeBook_Effect.BulletHit).GetComponent<Effect_Prefab>();
        hitEffect.gameObject.transform.position = this.transform.position;
        hitEffect.gameObject.transform.rotation = this.transform.rotation;
        hitEffect.ActiveEffect(2, 1);
    }
}
