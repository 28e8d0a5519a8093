/// <summary>
/// Builds a small-model ore from Stone_AcuaMarine: 370000 hp, 1200 armor, 38000 gold.
/// </summary>
public class Ore_AcuaMarine : OreData
{
    public Ore_AcuaMarine() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_AcuaMarine)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
