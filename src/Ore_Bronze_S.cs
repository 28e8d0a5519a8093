/// <summary>
/// Small model with the Ore_Low_Bronze_S spec: 2200 hp, 100 armor, 3 GemStone drops.
/// </summary>
public class Ore_Bronze_S : OreData
{
    public Ore_Bronze_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Bronze_S)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
