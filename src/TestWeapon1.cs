/// <summary>
/// Test weapon from the boxes: one star, a flat damage and an attack speed rate option and two
/// extra options.
/// </summary>
public class TestWeapon1 : Equipment_Item
{
    public TestWeapon1() : base(CodeBook_Item.TestWeapon1, "TestWeapon1")
    {
    }

    public override Item GenerateItem()
    {
        return new TestWeapon1();
    }

    protected override void SetType()
    {
        itemType = Type_Weapon;
    }

    protected override void SetAttribute()
    {
        attribute = Attribute_Fire;
    }

    protected override void SetGrade()
    {
        grade = 1;
    }

    protected override void SetOptions()
    {
        AddDefaultOption(new ItemDefaultOption(CodeBook_Option.Damage, 10, 3));
        AddDefaultOption(new ItemDefaultOption(CodeBook_Option.AttackSpeed, 5, 1));
    }

    protected override void InitExtra()
    {
        AddExtraOptionType(CodeBook_Option.Damage);
        AddExtraOptionType(CodeBook_Option.AttackSpeed);
        AddExtraOptionType(CodeBook_Option.CriticalDamage);
    }
}
