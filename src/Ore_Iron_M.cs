/// <summary>
/// Uses the small model with the Ore_Low_Iron_M spec: 4000 hp, 100 armor, 5 GemStone.
/// </summary>
public class Ore_Iron_M : OreData
{
    public Ore_Iron_M() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Iron_M)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
