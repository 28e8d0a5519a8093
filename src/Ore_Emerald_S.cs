/// <summary>
/// Small model with the Ore_Low_Emerald_S spec: 1300000 hp, 2000 armor, 150 GemStone drops.
/// </summary>
public class Ore_Emerald_S : OreData
{
    public Ore_Emerald_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Emerald_S)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
