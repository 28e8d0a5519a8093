/// <summary>
/// Builds a small-model ore from Stone_Bronze: 1950 hp, 90 armor, 250 gold.
/// </summary>
public class Ore_Bronze_Stone : OreData
{
    public Ore_Bronze_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Bronze)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
