/// <summary>
/// Small model with the Ore_Low_Amethyst_S spec: 15000 hp, 400 armor, 7 GemStone drops.
/// </summary>
public class Ore_Amethyst_S : OreData
{
    public Ore_Amethyst_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Amethyst_S)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
