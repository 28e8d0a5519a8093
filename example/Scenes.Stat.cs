/*
 * Composes the stat screen when its scene loads. Each upgrade object gets its labels and button
 * inside its set callback, so its fields are already filled when Make activates it and its Awake
 * runs. Every child name carries its stat's prefix (HP_, ManaRefill_ and so on), so Host's name
 * lookup can tell the same label of each panel apart.
 */
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The stat screen: the stat and ability panels, the two upgrade panels (each button holds its
    /// Btn_Push), the two quick upgrade buttons, the level and frame-rate labels, and the way back.
    /// </summary>
    public static void UI_Stat()
    {
        Make<UI_StatManager>("UI_StatManager", null, m =>
        {
            m.panel_Stat = Make<Panel_Stat>("Panel_Stat", m.transform);
            m.panel_Ability = Make<Panel_Ability>("Panel_Ability", m.transform);
        });
        Make<UpgradeStatHP>("UpgradeStatHP", null, u =>
        {
            u.textLevel = Make<Text>("HP_Level", u.transform);
            u.textAbilityNow = Make<Text>("HP_Ability", u.transform);
            u.textCost = Make<Text>("HP_Cost", u.transform);
            u.btnUpgrade = Make<Button>("btnHP", u.transform);
            // The button is still under the inactive upgrade object here, so Btn_Push wakes along
            // with it; only the HP and mana refill panels get one.
            u.btnPush = u.btnUpgrade.gameObject.AddComponent<Btn_Push>();
        });
        Make<UpgradeStatManaRefill>("UpgradeStatManaRefill", null, u =>
        {
            u.textLevel = Make<Text>("ManaRefill_Level", u.transform);
            u.textAbilityNow = Make<Text>("ManaRefill_Ability", u.transform);
            u.textCost = Make<Text>("ManaRefill_Cost", u.transform);
            // Only the mana refill panel has an upgrade-point label.
            u.textUpgradePoint = Make<Text>("ManaRefill_Gain", u.transform);
            u.btnUpgrade = Make<Button>("btnManaRefill", u.transform);
            u.btnPush = u.btnUpgrade.gameObject.AddComponent<Btn_Push>();
        });
        // The three charge and skill upgrades get just a level label and a button.
        Make<UpgradeStatManaChargeButton>("UpgradeStatManaChargeButton", null, u =>
        {
            u.textLevel = Make<Text>("HPCharge_Level", u.transform);
            u.btnUpgrade = Make<Button>("btnHPCharge", u.transform);
        });
        Make<UpgradeStatManaRefillChargeButton>("UpgradeStatManaRefillChargeButton", null, u =>
        {
            u.textLevel = Make<Text>("ManaRefillCharge_Level", u.transform);
            u.btnUpgrade = Make<Button>("btnManaRefillCharge", u.transform);
        });
        Make<UpgradeStatSkill>("UpgradeStatSkill", null, u =>
        {
            u.textLevel = Make<Text>("Skill_Level", u.transform);
            u.btnUpgrade = Make<Button>("btnSkill", u.transform);
        });
        Make<TextLevel>("TextLevel", null, null, typeof(Text));
        Make<ShowFPS>("ShowFPS", null, null, typeof(Text));
        // Clicking sends "GoToTown", the same message the other screens use to return.
        Make<Btn_OnClick_Trigger>("GoToTown", null, b => b.msg = "GoToTown", typeof(Button));
    }
}
