/// <summary>
/// Builds a small-model ore from Stone_Gold: 32000 hp, 600 armor, 4500 gold.
/// </summary>
public class Ore_Gold_Stone : OreData
{
    public Ore_Gold_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Gold)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
