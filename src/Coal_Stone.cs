/// <summary>
/// Loads the Stone_Coal spec at construction: 50 hp, 10 armor, 15 gold.
/// </summary>
public class Coal_Stone : OreData
{
    public Coal_Stone() : base(CodeBook_OreModel.OreTypeSmall, CodeBook_OreName.Stone_Coal)
    {
    }

    public override void InitSetOreData()
    {
        SetOreData(OreDataBook.GetOreSpec(OreName));
    }
}
