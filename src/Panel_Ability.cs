/*
 * Fills the ability text labels from the player's Ability_Manager and stat point manager each time
 * the panel is enabled, and again whenever UI_StatManager.UpdateAbility forwards a stat change.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_Ability : MonoBehaviour
{
    public Text text_DPS;
    public Text text_StatDamage;
    public Text text_DamageRate;
    public Text text_IgnoreArmor;
    public Text text_AttackCount;
    public Text text_AttackSpeed;
    public Text text_CriticalRate;
    public Text text_CriticalDamage;
    public Text text_MoveSpeed;
    public Text text_KnockBack;

    public Text text_HP;
    public Text text_Registance;

    private void OnEnable() {
        UpdatePanelAbility();
    }

   /// <summary>
   /// Only four labels are written: stat damage, damage rate, the HP label from GetMaxMana and the
   /// move speed label from GetBoost; every other text field keeps its current contents.
   /// </summary>
   public void UpdatePanelAbility() {
        Ability_Manager ability_Manager = Player_Manager.instance.ability_Manager;
        text_StatDamage.text = ability_Manager.GetDamage().ToString();
        text_DamageRate.text = Player_Manager.instance.statPoint_Manager.DamageRate.Value.ToString();
        text_HP.text = ability_Manager.GetMaxMana().ToString();
        text_MoveSpeed.text = ability_Manager.GetBoost().ToString();
    }
}
