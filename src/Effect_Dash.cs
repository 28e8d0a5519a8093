/*
 * Dash effect with no adjustable options, returned to the pool after one second at normal speed.
 */
using UnityEngine;

public class Effect_Dash : Effect_Prefab
{
    public ParticleSystem ps1;

    private void Awake()
    {
        destoryTime = 1f;
    }

    protected override void SetOption()
    {
    }
}
