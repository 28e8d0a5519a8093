/// <summary>
/// Builds from Gem_Sapphier: 1860000 hp, 2100 armor, 190000 gold, and no item drop.
/// </summary>
public class Ore_Sapphier_Stone : OreData
{
    public Ore_Sapphier_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Gem_Sapphier)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
