/*
 * Extra option whose value is rolled at random when the option is constructed. It uses the same
 * sign and percent formatting as ItemDefaultOption.
 */
using DungeonHunter;
using UnityEngine;

public class ItemOption 
{
    private string optionType;
    private int minValue;
    private int maxValue;

    private int value;

    public ItemOption(string optionType, int minValue, int maxValue){
        this.optionType = optionType;
        this.minValue = minValue;
        this.maxValue = maxValue;
        
        // The value is rolled here, so every new option already holds a random value.
        SetValue();
    }
    
    public string GetOptionType(){
        return optionType;
    }
    
    public int GetMinValue(){
        return minValue;
    }
    
    public int GetMaxValue(){
        return maxValue;
    }
    
    public int GetValue(){
        return value;
    }
    
    public void SetValue(int value){
        this.value = value;
    }
    
    /// <summary>
    /// Random.Range with ints excludes the maximum. A range of 6 to 10 yields 6 through 9, so
    /// maxValue itself is never rolled.
    /// </summary>
    public void SetValue(){
        value = Random.Range(minValue, maxValue);
    }

    /// <summary>
    /// Shows the configured range, not the rolled value. Example: "Damage : +6 ~ +10" followed by a
    /// newline.
    /// </summary>
    public override string ToString()
    {
        string result = optionType + " : ";
        result += GetValueToString(minValue) + " ~ " + GetValueToString(maxValue) + "\n";
        return result;
    }

    public string ToStringValue()
    {
        string result = optionType + " : ";
        result += GetValueToString(value) + "\n";
        return result;
    }

    /// <summary>
    /// Formats the current value in the same way as the private overload below, which takes the
    /// number as an argument.
    /// </summary>
    public string GetValueToString(){
        string result;
        if (value < 0)
        {
            result = "(" + value.ToString() + ")";
        }
        else
        {
            result = "+" + value.ToString();
        }

        if (CodeBook_Option.IsRate(optionType))
        {
            result += "%";
        }
        return result;
    }

    private string GetValueToString(int value)
    {
        string result;
        if (value < 0)
        {
            result = "(" + value.ToString() + ")";
        }
        else
        {
            result = "+" + value.ToString();
        }

        if (CodeBook_Option.IsRate(optionType))
        {
            result += "%";
        }
        return result;
    }

}
