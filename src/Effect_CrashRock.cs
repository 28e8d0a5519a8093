/// <summary>
/// Rock-crash effect with no options; ActiveEffect returns it to the pool after 1.5 seconds divided
/// by effectSpeed.
/// </summary>
public class Effect_CrashRock : Effect_Prefab
{
    private void Awake()
    {
        destoryTime = 1.5f;
    }

    protected override void SetOption()
    {
    }
}
