/// <summary>
/// Builds a small-model ore from Stone_Platinum: 49000 hp, 700 armor, 6500 gold.
/// </summary>
public class Ore_Platinum : OreData
{
    public Ore_Platinum() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Platinum)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
