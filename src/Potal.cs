/*
 * Any collider entering this trigger sends the world to its next floor.
 */
using UnityEngine;

public class Potal : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        World_Manager.instance.worldGenerator.GoToNextFloor();
    }
}
