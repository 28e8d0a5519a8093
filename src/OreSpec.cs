/// <summary>
/// Holds the stats for one ore kind. The three-argument form leaves dropItem empty and dropItemNum
/// at 0. The four-argument form leaves gold at 0.
/// </summary>
public class OreSpec
{
    public int hp;
    public int armor;
    public int gold;
    public string dropItem = string.Empty;
    public int dropItemNum;

    public OreSpec(int hp, int armor, int gold)
    {
        this.hp = hp; this.armor = armor; this.gold = gold;
    }

    public OreSpec(int hp, int armor, string dropItem, int dropItemNum)
    {
        this.hp = hp; this.armor = armor; this.dropItem = dropItem; this.dropItemNum = dropItemNum;
    }
}
