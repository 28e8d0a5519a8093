/*
 * Lets the player level the Damage stat with a button and shows its level. A click calls
 * StatLevelUP on the shared Damage stat, then UpdateSP rewrites the label and asks the owning
 * UI_StatManager to refresh the ability panel. SetUIStatManager must therefore run before
 * UpdateSP, which UI_StatManager.Start does in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_Stat : MonoBehaviour
{
    private UI_StatManager uI_StatManager;

    [Header("SP")]
    public Text text_SP;

    [Header("Damage")]
    public Button btn_Damage;
    public Text text_Damage;

    [Header("AttackSpeed")]
    public Button btn_AttackSpeed;
    public Text text_AttackSpeed;

    [Header("HP")]
    public Button btn_HP;
    public Text text_HP;

    [Header("Registance")]
    public Button btn_Registance;
    public Text text_Registance;

    private int countDamageUp = 0;
    private int countAttackSpeedUp = 0;
    private int countHpUp = 0;
    private int countRegistanceUp = 0;

    public void SetUIStatManager(UI_StatManager uI_StatManager) {
        this.uI_StatManager = uI_StatManager;
    }

    private void ResetPoint() {
    }

    // Start is called before the first frame update
    public void Start() {
        // Only the Damage button gets a listener here; the attack speed, HP and resistance buttons
        // are not wired in this class.
        btn_Damage.onClick.AddListener(UpDamage);
    }

    /// <summary>
    /// Levels Damage with gold; short of gold nothing changes.
    /// </summary>
    private void UpDamage() {
        Player_Manager.instance.statPoint_Manager.Damage.StatLevelUP();
        UpdateSP();
    }

    public void UpdateSP() {
        // The label reads "Lv.3" when the Damage stat value is 3; the following call keeps the
        // ability panel in step with the new level.
        text_Damage.text = "Lv." + Player_Manager.instance.statPoint_Manager.Damage.Value;
        uI_StatManager.UpdateAbility();
    }
}
