/// <summary>
/// Builds a small-model ore from Stone_Ganet: 160000 hp, 1000 armor, 20000 gold.
/// </summary>
public class Ore_Ganet : OreData
{
    public Ore_Ganet() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Ganet)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
