/*
 * Energy-gain effect that scales its effect child by effectSize, which must be assigned, and
 * returns after one second at speed 1.
 */
using UnityEngine;

public class Effect_ElectricEnergyGain : Effect_Prefab
{
    public GameObject effect;

    private void Awake()
    {
        destoryTime = 1f;
    }

    protected override void SetOption()
    {
        effect.transform.localScale = new Vector3(1 * effectSize, 1 * effectSize, 1 * effectSize);
    }
}
