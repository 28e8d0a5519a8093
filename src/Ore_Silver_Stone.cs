/// <summary>
/// Builds a small-model ore from Stone_Silver: 21000 hp, 500 armor, 3100 gold.
/// </summary>
public class Ore_Silver_Stone : OreData
{
    public Ore_Silver_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Silver)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
