/// <summary>
/// Small model with the Ore_Low_Amethyst_B spec: 4000000 hp, 7000 armor, 330 GemStone drops.
/// </summary>
public class Ore_Amethyst_B : OreData
{
    public Ore_Amethyst_B() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Amethyst_B)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
