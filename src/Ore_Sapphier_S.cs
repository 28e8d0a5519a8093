/// <summary>
/// Small model with the Ore_Low_Sapphier_S spec: 7000000 hp, 2600 armor, 350 GemStone drops.
/// </summary>
public class Ore_Sapphier_S : OreData
{
    public Ore_Sapphier_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Sapphier_S)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
