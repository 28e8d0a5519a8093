/*
 * Fills two labels with an option's type and value. Regular options use GetValueToString, and
 * default options use their ToString.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_ItemOption : MonoBehaviour
{
    public Text textOption;
    public Text textValue;

    public void SetOption(ItemOption itemOption)
    {
        textOption.text = itemOption.GetOptionType();
        textValue.text = itemOption.GetValueToString();
    }

    public void SetOption(ItemDefaultOption itemOption)
    {
        textOption.text = itemOption.GetOptionType();
        textValue.text = itemOption.ToString();
    }


}
