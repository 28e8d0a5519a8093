/*
 * Fixed stat option with a current value and a per-level increment. Negative numbers are shown in
 * parentheses, other numbers with a plus sign, and a percent sign is added when
 * CodeBook_Option.IsRate reports the type as a rate.
 */
using DungeonHunter;

public class ItemDefaultOption
{
    private string optionType;
    private int value;
    private int levelUpValue;

    public ItemDefaultOption(string optionType, int value, int levelUpValue){
        this.optionType = optionType;
        this.value = value;
        this.levelUpValue = levelUpValue;
    }

    public string GetOptionType(){
        return this.optionType;
    }

    public int GetValue(){
        return this.value;
    }
    
    public int GetLevelUpValue(){
        return this.levelUpValue;
    }

    public void SetValue(int value){
        this.value = value;
    }

    /// <summary>
    /// Example: a value of 0 shows as "+0", and -3 shows as "(-3)".
    /// </summary>
    public override string ToString(){
        return GetValueToString(value);
    }

    private string GetValueToString(int value){
        string result;
        if (value < 0){
            result = "(" + value.ToString() + ")";
        }
        else{
            result = "+" + value.ToString();
        }

        if (CodeBook_Option.IsRate(optionType)){
            result += "%";
        }
        return result;
    }

    /// <summary>
    /// Example: value 5 and increment 2 on a rate type give "+5% (+2%)".
    /// </summary>
    public string ToStringReinforce(){
        return ToString() + " (" + GetValueToString(levelUpValue) + ")";
    }
}
