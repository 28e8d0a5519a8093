/// <summary>
/// Spark effect with no options, returned to the pool after one second at speed 1.
/// </summary>
public class Effect_Spark : Effect_Prefab
{
    private void Awake()
    {
        destoryTime = 1f;
    }

    protected override void SetOption()
    {
    }
}
