/// <summary>
/// Ore data with no class of its own: any ore name, with its stats from that name's catalogue
/// entry in OreDataBook (an unknown name gets the catalogue's default).
/// </summary>
public class OreDataBlank : OreData
{
    public OreDataBlank(string oreModelType, string oreName) : base(oreModelType, oreName)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
