/// <summary>
/// Looks up the Stone_Lead entry, giving 125 hp, 30 armor and 60 gold.
/// </summary>
public class Ore_Granite : OreData
{
    public Ore_Granite() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Lead)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
