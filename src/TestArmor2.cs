/// <summary>
/// Test body armour from the boxes: two stars, flat armour and health options and two extra options.
/// </summary>
public class TestArmor2 : Equipment_Item
{
    public TestArmor2() : base(CodeBook_Item.TestArmor2, "TestArmor2")
    {
    }

    public override Item GenerateItem()
    {
        return new TestArmor2();
    }

    protected override void SetType()
    {
        itemType = Type_Armor;
    }

    protected override void SetAttribute()
    {
        attribute = Attribute_Water;
    }

    protected override void SetGrade()
    {
        grade = 2;
    }

    protected override void SetOptions()
    {
        AddDefaultOption(new ItemDefaultOption(CodeBook_Option.Armor, 12, 3));
        AddDefaultOption(new ItemDefaultOption(CodeBook_Option.Health, 20, 5));
    }

    protected override void InitExtra()
    {
        AddExtraOptionType(CodeBook_Option.CriticalRate);
        AddExtraOptionType(CodeBook_Option.CriticalDamage);
        AddExtraOptionType(CodeBook_Option.ExtraDamage);
    }
}
