/*
 * Blast effect that scales its effect object uniformly by effectSize and runs its three particle
 * systems at six times effectSpeed; ActiveEffect returns it one second divided by effectSpeed
 * later.
 */
using UnityEngine;

public class Effect_Blast : Effect_Prefab
{
    public GameObject effect;
    public ParticleSystem ps1;
    public ParticleSystem ps2;
    public ParticleSystem ps3;
    private float defualtEffectSpeed = 6;

    private void Awake()
    {
        destoryTime = 1f;
    }

    protected override void SetOption()
    {
        UpdateEffectRange(effectSize, effectSpeed);
        effect.transform.localScale = new Vector3(1 * effectSize, 1 * effectSize, 1 * effectSize);
    }

    private void UpdateEffectRange(float effectSize, float effectSpeed)
    {
        ParticleSystem.MainModule settings = ps1.main;
        // At effectSpeed 1 each system simulates at 6x; at 2 it runs at 12x, while the auto-return
        // wait halves to 0.5 seconds.
        settings.simulationSpeed = defualtEffectSpeed * effectSpeed;
        ParticleSystem.MainModule settings2 = ps2.main;
        settings2.simulationSpeed = defualtEffectSpeed * effectSpeed;
        ParticleSystem.MainModule settings3 = ps3.main;
        settings3.simulationSpeed = defualtEffectSpeed * effectSpeed;
    }
}
