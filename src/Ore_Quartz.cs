/// <summary>
/// Builds a small-model ore from Stone_Quartz: 310 hp, 50 armor, 100 gold.
/// </summary>
public class Ore_Quartz : OreData
{
    public Ore_Quartz() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Quartz)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
