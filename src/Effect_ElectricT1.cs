/*
 * Electric effect with no options, returned to the pool after one second divided by effectSpeed.
 */
using UnityEngine;

public class Effect_ElectricT1 : Effect_Prefab
{
    private void Awake()
    {
        destoryTime = 1f;
    }

    protected override void SetOption()
    {
    }
}
