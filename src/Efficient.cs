/*
 * Component declaring Start and Update hooks that contain no statements.
 */
using UnityEngine;

public class Efficient : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
