/// <summary>
/// Builds from Gem_Amethyst: 31700000 hp, 3600 armor, 1300000 gold, and no item drop.
/// </summary>
public class Ore_Amethyst_Stone : OreData
{

    public Ore_Amethyst_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Gem_Amethyst)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
