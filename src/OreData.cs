/// <summary>
/// Holds one ore's stats. The constructor takes the model type and name, and one of two SetOreData
/// overloads fills in the rest. The constructor stores both names before calling the abstract
/// InitSetOreData, so a subclass can look up its spec by OreName while it is still being built.
/// Gold, ItemCode and ItemNum have getters only, so SetOreData is the only way to write them.
/// </summary>
public abstract class OreData
{
    private string oreModelType;
    private string oreName;
    private int level;
    private int layer;
    private float hp;
    private float refill;
    private int armor;
    private int exp;
    private int gold;
    private string itemCode;
    private int itemNum;                         // 획득 갯수

    public string OreModelType
    {
        get { return oreModelType; }
        set { oreModelType = value; }
    }
    public string OreName
    {
        get { return oreName; }
        set { oreName = value; }
    }
    public int Level
    {
        get { return level; }
        set { level = value; }
    }
    public int Layer
    {
        get { return layer; }
        set { layer = value; }
    }
    public float Hp
    {
        get { return hp; }
        set { hp = value; }
    }
    public float Refill
    {
        get { return refill; }
        set { refill = value; }
    }
    public int Armor
    {
        get { return armor; }
        set { armor = value; }
    }
    public int Exp
    {
        get { return exp; }
        set { exp = value; }
    }
    public int Gold
    {
        get { return gold; }
    }
    public string ItemCode
    {
        get { return itemCode; }
    }
    public int ItemNum
    {
        get { return itemNum; }
    }

    public OreData(string oreModelType, string oreName)
    {
        this.oreModelType = oreModelType;
        this.oreName = oreName;
        // This is a virtual call from the base constructor, so the subclass override runs before
        // the subclass constructor body. It sees OreName because that field is set on the line
        // above.
        InitSetOreData();
    }

    public abstract void InitSetOreData();

    /// <summary>
    /// Sets every stat field directly from its arguments, and leaves the model type and name alone.
    /// </summary>
    public void SetOreData( 
        int oreLevel, float hp, int layer, int armor, 
        float refill, int exp, int gold,
        string itemCode, int itemNum)
    {
        level = oreLevel;          
        this.layer = layer;
        this.hp = hp;
        this.refill = refill;
        this.armor = armor;
        this.exp = exp;
        this.gold = gold;
        this.itemCode = itemCode;   
        this.itemNum = itemNum;
    }

    /// <summary>
    /// Takes only hp, armor, gold and the drop from the spec, and resets level and layer to 1 and
    /// refill and exp to 0. The int hp widens to float. A gem-dropping spec brings gold 0.
    /// </summary>
    public void SetOreData(OreSpec oreSpec)
    {
        level = 1;
        layer = 1;
        hp = oreSpec.hp;    
        refill = 0;
        armor = oreSpec.armor;
        exp = 0;
        gold = oreSpec.gold;
        itemCode = oreSpec.dropItem;
        itemNum = oreSpec.dropItemNum;
    }
}
