/// <summary>
/// Builds a small-model ore from Stone_Orihalcon: 73000 hp, 800 armor, 10000 gold.
/// </summary>
public class Ore_Orihalcon : OreData
{
    public Ore_Orihalcon() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Orihalcon)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
