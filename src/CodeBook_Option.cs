/// <summary>
/// Option name strings for item stats, plus IsRate, which tells whether an option counts as a rate.
/// IsRate compares against literal strings equal to the Damage, Health and Armor values and returns
/// false only for those three. Every other string returns true, including an unknown, empty or null
/// one, since a null string in a switch with no null case falls to default.
/// </summary>
public class CodeBook_Option
{
    public static readonly string ExtraDamage = "추가데미지";

    public static readonly string Damage = "공격력";
    public static readonly string AttackSpeed = "공격속도";
    public static readonly string CriticalDamage = "치명타데미지";
    public static readonly string CriticalRate = "치명타확률";
    public static readonly string IgnoreArmor = "방어구관통";
    public static readonly string KnockBack = "넉백";

    public static readonly string Health = "체력";
    public static readonly string Armor = "방어력";
    public static readonly string Registance = "저항";
    public static readonly string Speed = "이동속도";
    public static readonly string RegistanceKnockback = "넉백저항";

    public static readonly string BufGold = "골드획득량";

    public static bool IsRate(string option)
    {
        switch (option)
        {
            case "공격력":
            case "체력":
            case "방어력":
                return false;
            default:
                return true;
        }
    }
}
