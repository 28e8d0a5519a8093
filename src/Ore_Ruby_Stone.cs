/// <summary>
/// Builds from Gem_Ruby: 2790000 hp, 2300 armor, 802500 gold, and no item drop.
/// </summary>
public class Ore_Ruby_Stone : OreData
{
    public Ore_Ruby_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Gem_Ruby)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
