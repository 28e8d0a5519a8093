/// <summary>
/// Builds a small-model ore from Stone_Mithril: 2900 hp, 140 armor, 400 gold.
/// </summary>
public class Ore_Mithril : OreData
{
    public Ore_Mithril() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Mithril)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
