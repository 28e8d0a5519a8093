/// <summary>
/// Uses the small model with the Ore_Low_Iron_B spec: 10000000 hp, 6000 armor, 150 GemStone.
/// </summary>
public class Ore_Iron_B : OreData
{
    public Ore_Iron_B() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Iron_B)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
