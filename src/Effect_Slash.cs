/*
 * Slash effect that sets both particle systems' start size to effectSize and runs them at three
 * times effectSpeed, returning after one second divided by effectSpeed.
 */
using UnityEngine;

public class Effect_Slash : Effect_Prefab
{
    public ParticleSystem ps1;
    public ParticleSystem ps2;
    private float defualtEffectSpeed = 3;

    private void Awake()
    {
        destoryTime = 1f;
    }

    protected override void SetOption()
    {
        UpdateEffectRange(effectSize, effectSpeed);
    }

    private void UpdateEffectRange(float effectSize, float effectSpeed)
    {
        ParticleSystem.MainModule settings = ps1.main;
        settings.startSize = effectSize;
        // effectSpeed 2 gives a simulation speed of 6 and a lifetime of 0.5 seconds.
        settings.simulationSpeed = defualtEffectSpeed * effectSpeed;
        ParticleSystem.MainModule settings2 = ps2.main;
        settings2.startSize = effectSize;
        settings2.simulationSpeed = defualtEffectSpeed * effectSpeed;
    }
}
