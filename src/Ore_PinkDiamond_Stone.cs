/// <summary>
/// Builds from Gem_PinkDiamond: 9400000 hp, 2700 armor, 400000 gold, and no item drop.
/// </summary>
public class Ore_PinkDiamond_Stone : OreData
{
    public Ore_PinkDiamond_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Gem_PinkDiamond)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
