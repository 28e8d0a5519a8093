/*
 * Base for equipment items. It stores type, attribute, grade and level, plus a list of default
 * options and a list of randomly rolled extra options. Item's constructor calls Init, and Init
 * runs the subclass hooks in a fixed order before rolling the extra options. Grade sets the
 * maximum level, the upgrade cost, the stone cost and the number of extra option slots. Level sets
 * the cost multiplier and the success rate.
 */
using System.Collections.Generic;
using DungeonHunter;
using UnityEngine;

public abstract class Equipment_Item : Item
{
    protected bool equiped;
    protected int itemType;
    protected int grade;
    protected int level;

    /// <summary>
    /// Slot type codes run from 0 to 6, and the attribute codes below run from 0 to 2.
    /// </summary>
    public static readonly int Type_Helmet = 0;
    public static readonly int Type_Armor = 1;
    public static readonly int Type_Hands = 2;
    public static readonly int Type_Boots = 3;
    public static readonly int Type_Weapon = 4;

    public static readonly int Type_Pendent = 5;

    public static readonly int Type_Ring = 6;

    public static readonly int Attribute_Fire = 0;

    public static readonly int Attribute_Water = 1;

    public static readonly int Attribute_Dirt = 2;

    protected int attribute;

    /// <summary>
    /// These lists are created by field initializers. In C# these run before the base constructor,
    /// so they already exist when Item's constructor calls Init.
    /// </summary>
    protected List<ItemDefaultOption> itemDefaultOptionList = new List<ItemDefaultOption>();

    protected List<ItemOption> itemExtraOptionList = new List<ItemOption>();

    /// <summary>
    /// These are the candidate option codes, filled by subclasses through AddExtraOptionType, from
    /// which ResetExtraOption draws.
    /// </summary>
    protected List<string> itemExtraOptionTypeList = new List<string>();

    /// <summary>
    /// level is set to 1 only after the base constructor has finished Init, so level is still 0
    /// while Init runs.
    /// </summary>
    public Equipment_Item(string itemName, string itemImageName) : base(itemName, itemImageName){
        level = 1;
    }

    /// <summary>
    /// SetGrade must run before ResetExtraOption, because the slot count depends on grade.
    /// InitExtra must add at least one option type whenever the grade gives a slot count above
    /// zero, or the random index has no element to select.
    /// </summary>
    protected override void Init(){
        SetType();
        SetAttribute();
        SetGrade();
        SetOptions();
        InitExtra();
        ResetExtraOption();
    }

    protected abstract void SetType();
    protected abstract void SetAttribute();
    protected abstract void SetGrade();
    protected abstract void SetOptions();
    protected abstract void InitExtra();

    public void SetEquip(bool equiped){
        this.equiped = equiped;
    }

    public bool IsEquiped(){
        return equiped;
    }

    /// <summary>
    /// The extra options are shown only as numbered placeholder lines, one per slot, not as their
    /// values.
    /// </summary>
    public override string ToString()
    {
        string result = string.Empty;
        for (int i = 0, size = itemDefaultOptionList.Count; i < size; i++){
            result += itemDefaultOptionList[i].ToString() + "\n";
        }

        for (int i = 0, size = GetSizeExtraOption(); i < size; i++){
            result += "추가 옵션 " + (i+1) + "\n";
        }

        return result;
    }

    /// <summary>
    /// Returns "MAX" when no upgrade is possible. Otherwise each default option is shown with its
    /// per-level increment, for example "+5 (+2)".
    /// </summary>
    public string NextLevelToString(){
        string result = string.Empty;
        if (!IsCanUpgrade()){
            return "MAX";
        }
        for (int i = 0; i < itemDefaultOptionList.Count; i++){
            result += itemDefaultOptionList[i].ToStringReinforce() + "\n";
        }

        for (int i = 0, size = GetSizeExtraOption(); i < size; i++)
        {
            result += "추가 옵션 " + (i + 1) + "\n";
        }

        return result;
    }

    public int GetItemType(){
        return itemType;
    }
    
    public int GetGrade(){
        return grade;
    }

    public void LevelUP(){
        level++;
    }

    public int GetLevel(){
        return level;
    }

    /// <summary>
    /// The level is compared with the maximum for equality. Example: grade 1 has a maximum of 3, so
    /// levels 1 and 2 can upgrade and level 3 cannot.
    /// </summary>
    public bool IsCanUpgrade(){
        if (GetMaxLevel() == level){
            return false;
        }
        return true;
    }

    /// <summary>
    /// Grades 1, 2 and 3 map to maximum levels 3, 6 and 9. Any other grade gives 0.
    /// </summary>
    public int GetMaxLevel(){
        if (grade == 1){
            return 3;
        }
        if (grade == 2){
            return 6;
        }
        if (grade == 3){
            return 9;
        }
        return 0;
    }

    /// <summary>
    /// The cost equals base × (level + 1). Example: grade 2 at level 3 costs 3000 + 3×3000 = 12000.
    /// An unknown grade costs 0.
    /// </summary>
    public int GetCostUpgradePrice(){
        int price = 0;
        if (grade == 1){
            price = 500;
        }
        else if (grade == 2){
            price = 3000;
        }
        else if (grade == 3){
            price = 20000;
        }
        return price + (level * price);
    }

    /// <summary>
    /// Drops 10 points per level: 90 at level 1, 10 at level 9, 0 at level 10.
    /// </summary>
    public int GetUpgradeSuccessRate(){
        return 100 - (level * 10);
    }

    public int GetAttributes(){
        return attribute;
    }

    /// <summary>
    /// Uses the same formula as the upgrade price with smaller bases. Example: grade 3 at level 2
    /// gives 4000 × 3 = 12000.
    /// </summary>
    public int GetCodeUpgradeStone(){
        int price = 0;
        if (grade == 1){
            price = 100;
        }
        else if (grade == 2){
            price = 600;
        }
        else if (grade == 3){
            price = 4000;
        }
        return price + (level * price);
    }

    public void AddDefaultOption(ItemDefaultOption itemOption){
        this.itemDefaultOptionList.Add(itemOption);
    }
    
    public List<ItemDefaultOption> GetItemDefaultOptionList(){
        return itemDefaultOptionList;
    }

    public List<ItemOption> GetItemExtraOptionList(){
        return itemExtraOptionList;
    }

    /// <summary>
    /// Each slot draws an option type uniformly, with replacement, so the same type can fill more
    /// than one slot. Random.Range with ints excludes its upper bound, so the index stays within
    /// the list. ExtraOption_Manager returns null for an unknown code, and that null is added to
    /// the list as is.
    /// </summary>
    public void ResetExtraOption(){
        itemExtraOptionList.Clear();
        int size = GetSizeExtraOption();
        for (int i = 0; i < size; i++){
            string optionType = itemExtraOptionTypeList[Random.Range(0, itemExtraOptionTypeList.Count)];
            itemExtraOptionList.Add(ExtraOption_Manager.GetOption(optionType, GetGrade()));
        } 
    }
    
    /// <summary>
    /// Every branch sets 0, so this always returns 0.
    /// </summary>
    public int GetCostResetExtraOption()
    {
        int price = 0;
        if (grade == 1)
        {
            price = 0;
        }
        else if (grade == 2)
        {
            price = 0;
        }
        else if (grade == 3)
        {
            price = 0;
        }
        return price;
    }

    /// <summary>
    /// Grades 1 and 2 give two slots, grade 3 gives three, and any other grade gives none.
    /// </summary>
    public int GetSizeExtraOption(){
        if (grade == 1){
            return 2;
        }
        if (grade == 2){
            return 2;
        }
        if (grade == 3){
            return 3;
        }
        return 0;
    }

    public void AddExtraOptionType(string optionType){
        this.itemExtraOptionTypeList.Add(optionType);
    }
}
