/// <summary>
/// Small model with the Ore_Low_Silver_S spec: 55000 hp, 600 armor, 15 GemStone drops.
/// </summary>
public class Ore_Silver_S : OreData
{
    public Ore_Silver_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Silver_S)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
