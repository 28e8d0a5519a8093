/*
 * Abstract hit target; in Ore, OnHit returns true once the node is broken.
 */
using UnityEngine;

public abstract class OnHitable : MonoBehaviour
{
    public abstract bool OnHit(int damage);
    public abstract void DecreaseArmor(int def);
}
