/// <summary>
/// Small model with the Ore_Low_Ruby_S spec: 31700000 hp, 3500 armor, 900 GemStone.
/// </summary>
public class Ore_Ruby_S : OreData
{
    public Ore_Ruby_S() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Ore_Low_Ruby_S)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
