using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows damage numbers on the object that was hit: the text goes to the Text on the target (an
/// ore's first child, a box's ui), or else to the first Text among its children.
/// </summary>
public class FloatingText_Manager
{
    public static readonly int Type_Default = 0;

    /// <summary>
    /// A target with no Text shows nothing. Only the default type exists, so type does not change
    /// the look.
    /// </summary>
    public static void ShowDamageText(GameObject target, string text, int type)
    {
        Text damageText = target.GetComponent<Text>();
        for (int i = 0; damageText == null && i < target.transform.childCount; i++)
        {
            damageText = target.transform.GetChild(i).GetComponent<Text>();
        }

        if (damageText != null)
        {
            damageText.text = text;
        }
    }
}
