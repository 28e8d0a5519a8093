/// <summary>
/// Skill and prefab keys for the spinner class; the SP_ keys are registered as prefabs by
/// DungeonHunter_Effects, and IsIndependent returns false for every code.
/// </summary>
public class CodeBook_SpinnerSkill
{
    public static readonly string EnergyBall = "EnergyBall";
    public static readonly string Thunder = "Thunder";

    public static readonly string Bullet = "SP_Bullet";
    public static readonly string Explode = "SP_Explode";
    public static readonly string Explode_E = "SP_Explode_E";
    public static readonly string DoubleStep = "SP_DoubleStep";

    public static bool IsIndependent(string skillCode)
    {
        return false;
    }
}
