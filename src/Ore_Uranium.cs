/// <summary>
/// Looks up the Stone_Peridot entry, not an Uranium key: 110000 hp, 900 armor, 14000 gold.
/// </summary>
public class Ore_Uranium : OreData
{
    public Ore_Uranium() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Peridot)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
