/*
 * Turns an extra-option code into a new ItemOption with a fixed value range. The grade argument is
 * accepted but does not change the range.
 */
using UnityEngine;

public class ExtraOption_Manager
{
    public static readonly int Type_Attack = 0;
    /// <summary>
    /// Only Type_Attack is given a value. These four keep the int default of 0.
    /// </summary>
    public static readonly int Type_Diffence;
    public static readonly int Type_Move;
    public static readonly int Type_Util;
    public static readonly int Type_Skill;

    /// <summary>
    /// Codes are matched with string Equals, so a null optionType throws here. An unknown code is
    /// logged and returns null.
    /// </summary>
    public static ItemOption GetOption(string optionType, int grade){
        if (optionType.Equals(CodeBook_Option.Damage)){
            return new ItemOption(CodeBook_Option.Damage, 6, 10);
        }
        if (optionType.Equals(CodeBook_Option.AttackSpeed)){
            return new ItemOption(CodeBook_Option.AttackSpeed, 10, 16);
        }
        if (optionType.Equals(CodeBook_Option.CriticalDamage)){
            return new ItemOption(CodeBook_Option.CriticalDamage, 10, 20);
        }
        if (optionType.Equals(CodeBook_Option.CriticalRate)){
            return new ItemOption(CodeBook_Option.CriticalRate, 4, 10);
        }
        if (optionType.Equals(CodeBook_Option.ExtraDamage)){
            return new ItemOption(CodeBook_Option.ExtraDamage, 2, 5);
        }
        Debug.Log("알수없는 추가 옵션요구 " + optionType);
        return null;
    }
}
