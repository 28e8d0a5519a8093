/*
 * Formats money amounts with thousands grouping and tints them red when the player cannot afford
 * them.
 */
using UnityEngine;

public class UIText {
    public static string GetCommaMoney(long money) {
        // Zero is special-cased because the "#,###" format renders it as an empty string; 3000000
        // becomes 3,000,000 under a comma-grouping culture.
        if (money == 0) {
            return "0";
        }
        return string.Format("{0:#,###}", money);
    }

    /// <summary>
    /// Affordable amounts come back as plain grouped text, and unaffordable ones are wrapped in a
    /// rich-text color tag.
    /// </summary>
    public static string GetIsEnoughtMoney(long money) {
        if (Player_Manager.instance.account_Manager.IsEnoughMoney(money)) {
            return (GetCommaMoney(money));
        }
        else {
            return "<color=#CC4C4C>"+GetCommaMoney(money)+ "</color>";
        }
    }
}
