/// <summary>
/// Big model with the Ore_Low_Silver_B spec: 4000000 hp, 7500 armor, 450 GemStone drops.
/// </summary>
public class Ore_Silver_B : OreData
{
    public Ore_Silver_B() : base(CodeBook_OreModel.OreTypeBig, CodeBook_OreName.Ore_Low_Silver_B)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
