/// <summary>
/// Looks up the Stone_Amber entry, not an Adamantium key: 4300 hp, 190 armor, 650 gold.
/// </summary>
public class Ore_Adamantium : OreData
{
    public Ore_Adamantium() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Amber)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
