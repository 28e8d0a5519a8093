/// <summary>
/// Builds a small-model ore from Stone_Iron: 780 hp, 70 armor, 170 gold.
/// </summary>
public class Ore_Iron_Stone : OreData
{
    public Ore_Iron_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Iron)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
