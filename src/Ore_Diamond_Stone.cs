/// <summary>
/// Builds from Gem_Diamond: 6270000 hp, 2500 armor, 1800000 gold, and no item drop.
/// </summary>
public class Ore_Diamond_Stone : OreData
{
    public Ore_Diamond_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Gem_Diamond)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
