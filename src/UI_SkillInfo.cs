/*
 * Detail panel for one skill. SetSkillInfo looks up the NewSkill by name in skill_Manager and
 * fills in the icon, name, description, energy use and level-up costs, turning each cost red when
 * the account is short. GetSkill learns or upgrades the shown skill, then redraws the panel and,
 * through the controller passed to SetController, every list slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_SkillInfo : MonoBehaviour
{
    public RawImage skillIcon;
    public Text txt_skillName;
    public Text txt_skillUseEnergy;
    public Text txt_skillInfo;
    public Text txt_skillLevelUPDamageRate;
    public Text txt_GemStone;
    public Text txt_SoulStone;
    public Button btn_GetSkill;
    public Text txt_GetSkill;

    private UI_SkillController skillController;
    private NewSkill info;
    private string skillName;

    public void SetController(UI_SkillController skillController)
    {
        this.skillController = skillController;
    }


    /// <summary>
    /// Wiring the button in Awake means the listener exists before the controller's Start calls
    /// SetSkillInfo.
    /// </summary>
    private void Awake()
    {
        btn_GetSkill.onClick.AddListener(GetSkill);
    }

    public void SetSkillInfo(string skillName)
    {
        this.skillName = skillName;
        info = Player_Manager.instance.skill_Manager.GetSkill(skillName);
        int level = info.GetSkillLevel();
        skillIcon.texture = info.GetSkillIcon();
        txt_skillName.text = "Lv " + level + " " + skillName;
        txt_skillInfo.text = info.GetSkillInfo();
        txt_skillLevelUPDamageRate.text = "스킬 강화 시 피해량 +" + info.GetLevelUPDamageRate() + "%";
        txt_skillUseEnergy.text = info.GetUseEnergyInfo();
        if(!Player_Manager.instance.account_Manager.IsEnoughGemStone(info.LevelUPCostGemstone()))
        {
            txt_GemStone.text = "<color=#CC4C4C>" + info.LevelUPCostGemstone().ToString() + "</color>";
        }
        else
        {
            txt_GemStone.text = info.LevelUPCostGemstone().ToString();
        }
        if(!Player_Manager.instance.account_Manager.IsEnoughSoulStone(info.LevelUPCostSoulStone()))
        {
            txt_SoulStone.text = "<color=#CC4C4C>" + info.LevelUPCostSoulStone().ToString() + "</color>";
        }
        else
        {
            txt_SoulStone.text = info.LevelUPCostSoulStone().ToString();
        }

        SetActive_GetSkill(info.IsCanLevelUP());
    }

    /// <summary>
    /// Only the label changes, not interactable. A level-0 skill shows "습득" (learn) or "습득불가"
    /// (cannot learn); a learned skill shows "강화" (upgrade) or "재료부족" (insufficient materials).
    /// </summary>
    private void SetActive_GetSkill(bool active)
    {
        
        if(!active)
        {
            if(info.GetSkillLevel() == 0)
            {
                txt_GetSkill.text = "<color=#CC4C4C>" + "습득불가" + "</color>";
            }
            else
            {
                txt_GetSkill.text = "<color=#CC4C4C>" + "재료부족" + "</color>";
            }
        }   
        else
        {
            if(info.GetSkillLevel() == 0)
            {
                txt_GetSkill.text = "습득";
            }
            else
            {
                txt_GetSkill.text = "강화";
            }
        }
    }

    private void GetSkill()
    {   
        SFXManager.instance.PlayUIClicked();
        // Nothing to learn until a skill is shown.
        if(info == null)
            return;
        // SetAttackSkill receives the name before LevelUPSkill runs. When IsCanLevelUP is false
        // nothing changes, but the panel and the slots are still redrawn.
        if(info.IsCanLevelUP())
        {
            Player_Manager.instance.skill_Manager.SetAttackSkill(info.GetSkillName());
            info.LevelUPSkill();
        }
        SetSkillInfo(skillName);
        // SetController must have run before this point, or skillController is unset.
        skillController.UpdateAllSlot();

    }
    
}
