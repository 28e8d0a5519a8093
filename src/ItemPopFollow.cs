/*
 * When enabled, this reward pickup is tossed upward at random and falls under gravity with its
 * collider off. After 0.8 seconds it drops gravity, turns the collider on and flies toward a point
 * above the player at 60 units per second. Within one unit of that point it goes back to the pool
 * and passes the hp, exp, money, item code and count stored by SetGain to the result manager.
 * SetGain must therefore run before the pickup arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemPopFollow : MonoBehaviour
{
    int exp;
    int money;
    int hp;
    string itemCode;
    int itemNum;
    Collider collider;
    Rigidbody rigidbody;
    Transform tr;

    bool onActive;
    bool first = true;
    float time = 0;
    float lifeTime = 60f;

    public void SetGain(int hp, int exp, int money, string itemCode, int itemNum)
    {
        this.hp = hp;
        this.exp = exp;
        this.money = money;
        this.itemCode = itemCode;
        this.itemNum = itemNum;
    }

    private void Awake()
    {
        collider = GetComponent<Collider>();
        rigidbody = GetComponent<Rigidbody>();
        tr = GetComponent<Transform>();
    }

    private void OnEnable()
    {
        Reset();
        StartCoroutine(ActiveCollider());
    }

    private void Update()
    {
        if (first)
        {
            // Integer Range excludes the upper bound, so x and z lie in -4..3 and the torque
            // components in -120..90.
            var x = UnityEngine.Random.Range(-4, 4);
            var z = UnityEngine.Random.Range(-4, 4);
            rigidbody.AddForce(new Vector3(x, 15, z), ForceMode.Impulse);
            rigidbody.AddTorque(new Vector3(x * 30, 0, z * 30), ForceMode.Impulse);
            first = false;
        }

        if (onActive)
            FollowPlayer();
    }

    private void Reset()
    {
        first = true;
        time = 0;
        onActive = false;
        collider.enabled = false;
        rigidbody.useGravity = true;
        if (rigidbody != null)
            rigidbody.velocity = Vector3.zero;
    }

    IEnumerator ReturnObject()
    {
        yield return new WaitForSeconds(lifeTime);
        JObject_Manager.instance.ReturnObject(gameObject);
    }

    IEnumerator ActiveCollider()
    {
        yield return new WaitForSeconds(0.8f);
        rigidbody.useGravity = false;
        onActive = true;
        collider.enabled = true;
    }

    private void FollowPlayer()
    {
        Vector3 playerPos = Player_Manager.instance.transform.position;
        // The target is the player's position with its height fixed at 2, so the pickup homes to
        // that height rather than the player's own.
        playerPos.y = 2;
        if (Vector3.Distance(gameObject.transform.position, playerPos) < 1)
        {
            onActive = false;
            JObject_Manager.instance.ReturnObject(gameObject);
            World_Manager.instance.result_Manager.AddResult(hp, exp, money, itemCode, itemNum);

        }
        Vector3 dir = playerPos - transform.position;
        dir.Normalize();
        transform.Translate(dir * 60f * Time.deltaTime, Space.World);
    }
}
