/// <summary>
/// Middle model with the Ore_Low_Silver_M spec: 32000 hp, 800 armor, 20 GemStone drops.
/// </summary>
public class Ore_Silver_M : OreData
{
    public Ore_Silver_M() : base(CodeBook_OreModel.OreTypeMiddle, CodeBook_OreName.Ore_Low_Silver_M)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
