/// <summary>
/// Builds a small-model ore from Stone_Opal: 14000 hp, 400 armor, 2200 gold.
/// </summary>
public class Ore_Opal : OreData
{
    public Ore_Opal() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Opal)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
