/// <summary>
/// Loads the Stone_Stone spec at construction: 20 hp, 0 armor, 5 gold.
/// </summary>
public class Stone_Stone : OreData
{
    public Stone_Stone(): base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Stone)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
