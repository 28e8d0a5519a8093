/// <summary>
/// Builds a small-model ore from Stone_Topaz: 240000 hp, 1100 armor, 28000 gold.
/// </summary>
public class Ore_Topaz : OreData
{
    public Ore_Topaz() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Topaz)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
