/*
 * Builds and coordinates the skill list UI. SetSlotSkill fills skillSlotListParent with one
 * Slot_Skill clone per NewSkill, taken from one of two skill_Manager lists that the two buttons
 * switch between. FocusedSkill keeps a single highlighted slot and sends its skill to the
 * UI_SkillInfo panel. UpdateAllSlot redraws every slot after a change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_SkillController : MonoBehaviour
{
    public UI_SkillInfo info;

    public Button btn_ActiveAttackSkill;
    public Button btn_ActiveAttackSkill_E;
    public Sprite backgroundImage;
    public Sprite highlightImage;
    private Slot_Skill focusedSlot;
    
    public GameObject skillSlotListParent;
    public GameObject slotSample;
    private List<Slot_Skill> slotList = new List<Slot_Skill>();

    public CanvasScaler canvasScaler;
    // Start is called before the first frame update
    void Start()
    {
        SetSlotSkill(Player_Manager.instance.skill_Manager.GetSkillList());
        info.SetController(this);
        btn_ActiveAttackSkill.onClick.AddListener(SetAttackSkillList);
        btn_ActiveAttackSkill_E.onClick.AddListener(SetAttackSkillList_E);
        
    }

    /// <summary>
    /// Resets the previous slot's background before highlighting the new one, so only one slot is
    /// highlighted at a time.
    /// </summary>
    public void FocusedSkill(Slot_Skill slot_Skill)
    {
        if(focusedSlot != null)
        {
            focusedSlot.SetBackground(backgroundImage);
        }
        
        focusedSlot = slot_Skill;
        focusedSlot.SetBackground(highlightImage);
        
        info.SetSkillInfo(slot_Skill.GetSkillName());
        
    }

    public void UpdateAllSlot()
    {
        for(int i=0; i<slotList.Count; i++)
        {
            slotList[i].UpdateSlot();
        }
    }

    /// <summary>
    /// The CanvasScaler is turned off while the children are rebuilt and turned back on at the end.
    /// Destroy is deferred to the end of the frame, so the old children still sit under the parent
    /// while the new slots are added. If several skills are set, the info panel ends up showing the
    /// last one in list order.
    /// </summary>
    void SetSlotSkill(List<NewSkill> skillList)
    {
        canvasScaler.enabled = false;
        foreach(Transform child in skillSlotListParent.transform)
        {
            Destroy(child.gameObject);
        }
        slotList.Clear();
        for(int i=0; i<skillList.Count; i++)
        {
            Slot_Skill slot = Instantiate(slotSample).GetComponent<Slot_Skill>();
            slot.SetSkillSlot(skillList[i]);
            slot.transform.parent = skillSlotListParent.transform;
            slotList.Add(slot);
            if(Player_Manager.instance.skill_Manager.IsSettedSkill(skillList[i].GetSkillName()))
            {
                info.SetSkillInfo(skillList[i].GetSkillName());
            }
        }
        canvasScaler.enabled = true;
    }

    void SetAttackSkillList()
    {
        SFXManager.instance.PlayUIClicked();
        SetSlotSkill(Player_Manager.instance.skill_Manager.GetSkillList());
    }

    void SetAttackSkillList_E()
    {
        SFXManager.instance.PlayUIClicked();
        SetSlotSkill(Player_Manager.instance.skill_Manager.GetSkillList_E());
    }

}
