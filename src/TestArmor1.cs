/// <summary>
/// Test body armour from the boxes: one star, a flat armour option and two extra options.
/// </summary>
public class TestArmor1 : Equipment_Item
{
    public TestArmor1() : base(CodeBook_Item.TestArmor1, "TestArmor1")
    {
    }

    public override Item GenerateItem()
    {
        return new TestArmor1();
    }

    protected override void SetType()
    {
        itemType = Type_Armor;
    }

    protected override void SetAttribute()
    {
        attribute = Attribute_Dirt;
    }

    protected override void SetGrade()
    {
        grade = 1;
    }

    protected override void SetOptions()
    {
        AddDefaultOption(new ItemDefaultOption(CodeBook_Option.Armor, 5, 2));
    }

    protected override void InitExtra()
    {
        AddExtraOptionType(CodeBook_Option.CriticalRate);
        AddExtraOptionType(CodeBook_Option.ExtraDamage);
    }
}
