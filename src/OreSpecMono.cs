/*
 * Component with OreSpec's fields as public, Inspector-serialized values on a GameObject.
 */
using UnityEngine;

public class OreSpecMono : MonoBehaviour
{
    public int hp;
    public int armor;
    public int gold;
    public string dropItem = string.Empty;
    public int dropItemNum;
}
