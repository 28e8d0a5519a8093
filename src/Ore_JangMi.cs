/// <summary>
/// Builds a small-model ore from Stone_JangMi: 6500 hp, 250 armor, 950 gold.
/// </summary>
public class Ore_JangMi : OreData
{
    public Ore_JangMi() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_JangMi)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
