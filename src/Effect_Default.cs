/*
 * General effect that scales its optional child object by effectSize and lasts three seconds at
 * speed 1; when no child is assigned, sizing is skipped.
 */
using UnityEngine;

public class Effect_Default : Effect_Prefab
{
    public GameObject effect;

    private void Awake()
    {
        destoryTime = 3f;
    }

    protected override void SetOption()
    {
        if(effect != null)
        {
            effect.transform.localScale = new Vector3(1 * effectSize, 1 * effectSize, 1 * effectSize);
        }
    }
}
