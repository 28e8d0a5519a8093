/// <summary>
/// Big model with the Ore_Low_Bronze_B spec: 20000000 hp, 6500 armor, 220 GemStone drops.
/// </summary>
public class Ore_Bronze_B : OreData
{
    public Ore_Bronze_B() : base(CodeBook_OreModel.OreTypeBig, CodeBook_OreName.Ore_Low_Bronze_B)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
