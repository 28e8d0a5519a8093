/// <summary>
/// Small model with the Ore_Low_Gold_S spec: 260000 hp, 1000 armor, 30 GemStone.
/// </summary>
public class Ore_Gold_S : OreData
{
    public Ore_Gold_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Gold_S)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
