/// <summary>
/// Small model with the Ore_Low_Iron_S spec: 200 hp, 40 armor, 1 GemStone.
/// </summary>
public class Ore_Iron_S : OreData
{
    public Ore_Iron_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Iron_S)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
