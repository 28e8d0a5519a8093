/*
 * When enabled, the pickup is given a random upward toss and its collider stays off for 0.2
 * seconds. After that the collider turns on and the pickup is pushed downward every frame, and it
 * goes back to the pool 60 seconds after enabling. OnEnable resets the state on each reuse, so
 * Update applies the toss on the first frame after every reuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemPop : MonoBehaviour
{
    Collider collider;
    Rigidbody rigidbody;
    Transform tr;

    bool first = true;
    bool fastDrop = false;
    float time = 0;
    float lifeTime = 60f;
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
        StartCoroutine(ReturnObject());
    }

    private void Update()
    {
        if (first)
        {
            // Random.Range with int arguments excludes the upper bound, so x and z are each -2,
            // -1, 0 or 1.
            var x = UnityEngine.Random.Range(-2, 2);
            var z = UnityEngine.Random.Range(-2, 2);
            rigidbody.AddForce(new Vector3(x, 7, z), ForceMode.Impulse);
            rigidbody.AddTorque(new Vector3(x * 5, 0, z * 5), ForceMode.Impulse);
            first = false;
        }

        if (fastDrop)
            rigidbody.AddForce(new Vector3(0, -10, 0));
    }

    private void Reset()
    {
        first = true;
        time = 0;
        fastDrop = false;
        collider.enabled = false;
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
        yield return new WaitForSeconds(0.2f);
        fastDrop = true;
        collider.enabled = true;
    }
}
