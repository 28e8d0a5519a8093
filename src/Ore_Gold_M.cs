/// <summary>
/// Middle model with the Ore_Low_Gold_M spec: 64000 hp, 1600 armor, 30 GemStone.
/// </summary>
public class Ore_Gold_M : OreData
{
    public Ore_Gold_M() : base(CodeBook_OreModel.OreTypeMiddle, CodeBook_OreName.Ore_Low_Gold_M)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
