/// <summary>
/// Middle model with the Ore_Low_Bronze_M spec: 8000 hp, 200 armor, 8 GemStone drops.
/// </summary>
public class Ore_Bronze_M : OreData
{
    public Ore_Bronze_M() : base(CodeBook_OreModel.OreTypeMiddle, CodeBook_OreName.Ore_Low_Bronze_M)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
