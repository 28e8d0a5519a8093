/// <summary>
/// Builds a small-model ore from Stone_Jade: 9750 hp, 300 armor, 1500 gold.
/// </summary>
public class Ore_Jade : OreData
{
    public Ore_Jade() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Jade)
    {
    }
    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
