/*
 * Empty component; its Awake hook runs no code.
 */
using UnityEngine;

public class JobLoader : MonoBehaviour
{
    void Awake()
    {
    }
}
