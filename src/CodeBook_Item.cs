/// <summary>
/// Item code strings that the Box subclasses add to their draw pools.
/// </summary>
public class CodeBook_Item
{
    public static readonly string TestArmor1 = "시험용갑옷1";
    public static readonly string TestArmor2 = "시험용갑옷2";

    public static readonly string TestWeapon1 = "시험용무기1";
}
