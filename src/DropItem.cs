/*
 * Once ActivateFollow is called, Update moves the object straight toward the player at 20 units
 * per second. When it comes within one unit, it stops following, goes back to the pool and credits
 * the player with num of itemCode.
 */
using System;
using UnityEngine;
public class DropItem : MonoBehaviour
{
    public string itemCode;
    public int num;
    private bool onActive;
    private void Update()
    {
        if (onActive)
            FollowPlayer();
    }
    public void ActivateFollow()
    {
        onActive = true;
    }
    private void FollowPlayer()
    {
        if (Vector3.Distance(gameObject.transform.position, Player_Manager.instance.transform.position) < 1)
        {
            onActive = false;
            JObject_Manager.instance.ReturnObject(gameObject);
            Player_Manager.instance.AddItem(itemCode, num);

        }
        Vector3 dir = Player_Manager.instance.transform.position - transform.position;
        dir.Normalize();
        transform.Translate(dir * 20f * Time.deltaTime, Space.World);
    }
}
