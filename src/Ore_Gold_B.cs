/// <summary>
/// Big model with the Ore_Low_Gold_B spec: 8000000 hp, 8000 armor, 700 GemStone.
/// </summary>
public class Ore_Gold_B : OreData
{
    public Ore_Gold_B() : base(CodeBook_OreModel.OreTypeBig, CodeBook_OreName.Ore_Low_Gold_B)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
