/// <summary>
/// Builds from Gem_Emerald: 1240000 hp, 1900 armor, 130000 gold, and no item drop.
/// </summary>
public class Ore_Emerald_Stone : OreData
{
    public Ore_Emerald_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Gem_Emerald)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
