/// <summary>
/// Small model with the Ore_Low_Amethyst_M spec: 16000 hp, 400 armor, 14 GemStone drops.
/// </summary>
public class Ore_Amethyst_M : OreData
{
    public Ore_Amethyst_M() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Amethyst_M)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
