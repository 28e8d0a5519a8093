/// <summary>
/// Skill code strings for the warrior class. IsIndependent returns true only for SwordStorm and
/// false for any other code. It throws on null, because Equals is called on the argument itself.
/// </summary>
public class CodeBook_WarriorSkill
{
    public static readonly string Slash = "Slash";
    public static readonly string DoubleStep = "DoubleStep";
    public static readonly string TripleStep = "TripleStep";
    public static readonly string SwordStorm = "SwordStorm";

    public static readonly string Dash = "Dash";
    public static readonly string Dash_Blast = "Dash_Blast";
    public static readonly string Dash_ShieldAttack = "Dash_ShieldAttack";

    public static bool IsIndependent(string skillCode)
    {
        if (skillCode.Equals(SwordStorm))
        {
            return true;
        }
        return false;
    }
}
