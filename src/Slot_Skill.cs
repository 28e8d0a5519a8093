/*
 * One row in the skill list. UI_SkillController clones it and calls SetSkillSlot to fill in the
 * name, required level and icon. UpdateButton then picks the button's label and sprite from the
 * skill level, the Damage.Value requirement and IsSettedSkill. Clicking the row focuses it in the
 * controller; clicking the set button also sets a learned skill and redraws every row.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_Skill : MonoBehaviour
{
    private string skillName;
    private NewSkill skill_Info;

    public Text txt_skillName;
    public Text txt_skillInfo;
    public RawImage img_skillIcon;
    public Button btn_SetSkill;
    public Sprite img_CanSet;
    public Sprite img_Setted;
    public Sprite img_NotLearn;
    public Sprite img_CanLearn;
    //UI
    private Button btn_Focus;
    public Text btnText;
    private Image slotBackground;

    private UI_SkillController controller;

    

    public string GetSkillName()
    {
        return skillName;
    }

    private void Start()
    {
        // Needs a scene object named exactly UI_SkillController. The Image and Button are read
        // from this slot's own GameObject.
        controller = GameObject.Find("UI_SkillController").GetComponent<UI_SkillController>();
        slotBackground = GetComponent<Image>();
        btn_Focus = GetComponent<Button>();
        btn_Focus.onClick.AddListener(Focused);
        btn_SetSkill.onClick.AddListener(SetSkill);

    }

    /// <summary>
    /// The controller calls this right after Instantiate, before Start has run, so it touches only
    /// serialized fields and never controller, slotBackground or btn_Focus.
    /// </summary>
    public void SetSkillSlot(NewSkill skill)
    {
        skill_Info = skill;
        skillName = skill.GetSkillName();
        txt_skillName.text = "Lv." + skill.GetSkillLevel() + " " + skill.GetSkillName();
        if(Player_Manager.instance.statPoint_Manager.Damage.Value >= skill_Info.EnableLevel())
        {
            txt_skillInfo.text = "필요레벨 " + skill.EnableLevel();
        }
        else
        {
            txt_skillInfo.text = "<color=#CC4C4C>" + "필요레벨 " + skill.EnableLevel() + "</color>";
        } 
        img_skillIcon.texture = skill.GetSkillIcon();
        UpdateButton();
    }

    /// <summary>
    /// At level 0, the button shows "미습득" (not learned) or "습득불가" (cannot learn) depending on the
    /// level requirement. A learned skill shows "장착됨" (equipped) or "장착" (equip) depending on
    /// IsSettedSkill.
    /// </summary>
    public void UpdateButton()
    {
        int skillLevel = skill_Info.GetSkillLevel();
        if(skillLevel == 0)
        { 
            if(Player_Manager.instance.statPoint_Manager.Damage.Value >= skill_Info.EnableLevel())
            {
                btnText.text = "미습득";
                btn_SetSkill.image.sprite = img_CanLearn;
            }
            else
            {
                btnText.text = "습득불가";
                btn_SetSkill.image.sprite = img_NotLearn;
            }
                
        }
        else if(Player_Manager.instance.skill_Manager.IsSettedSkill(skillName))
        {
            btnText.text = "장착됨";
            btn_SetSkill.image.sprite = img_Setted;
        }
        else
        {
            btnText.text = "장착";
            btn_SetSkill.image.sprite = img_CanSet;
        }
    }

    public void UpdateSlot()
    {
        SetSkillSlot(skill_Info);
    }

    private void Focused()
    {
        SFXManager.instance.PlayUIClicked();
        controller.FocusedSkill(this);
        
    }

    public void SetBackground(Sprite sprite)
    {
        slotBackground.sprite = sprite;
    }

    /// <summary>
    /// An unlearned skill is only focused and not set. UpdateAllSlot then redraws every row so each
    /// label matches the current set skill.
    /// </summary>
    private void SetSkill()
    {
        SFXManager.instance.PlayUIClicked();
        controller.FocusedSkill(this);
        if(skill_Info.GetSkillLevel() > 0)
        {
            Player_Manager.instance.skill_Manager.SetSkill(skillName);
        }
        controller.UpdateAllSlot();
    }
}
