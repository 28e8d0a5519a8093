/*
 * Component holding a reference to an OreSpecMono, assignable in the Inspector.
 */
using UnityEngine;

public class OreSpecRealTime : MonoBehaviour
{
    public OreSpecMono spec;
}
