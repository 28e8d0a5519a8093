/*
 * Keeps one persistent controller over five tooltip objects. On start it copies each tip's show
 * flag from character data, writes the flags back into data on request, hides every tip together
 * with the background, and can set every flag back to true. The flags round-trip through
 * CharacterData's tooltip fields, so saving and loading keep shown tips hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class ToolTip_Controller : MonoBehaviour
{
    public static ToolTip_Controller instance = null;
    public GameObject background;
    public ToolTipObject tip_Dash;
    public ToolTipObject tip_Stat;
    public ToolTipObject tip_Mission;
    public ToolTipObject tip_LearnSkill;
    public ToolTipObject tip_ActiveSkill;

    private List<ToolTipObject> tipList = new List<ToolTipObject>();

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // Destroy only takes effect at the end of the frame, so the rest of Awake still runs
            // on a duplicate.
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
        // This list sets which tips CloseTip and InitToolTipList walk through.
        tipList.Add(tip_Dash);
        tipList.Add(tip_Stat);
        tipList.Add(tip_Mission);
        tipList.Add(tip_LearnSkill);
        tipList.Add(tip_ActiveSkill);
        Debug.Log("Tool Tip Controller Ready");
    }

    void Start()
    {
        // Runs in Start rather than Awake, so other objects' Awake has already run; null data
        // leaves the inspector defaults in place.
        LoadToolTipInfo(CharacterDataController.data);
    }

    public void CloseTip()
    {
        background.SetActive(false);
        for (int i = 0; i < tipList.Count; i++)
        {
            tipList[i].gameObject.SetActive(false);
        }
    }

    public void SetToolTipInfo(CharacterData data)
    {
        data.tooltip.tip_Dash = tip_Dash.showTip;
        data.tooltip.tip_Stat = tip_Stat.showTip;
        data.tooltip.tip_Mission = tip_Mission.showTip;
        // The learn-skill tip is stored as tip_SkillLearn and the active-skill tip as
        // tip_SkillActive.
        data.tooltip.tip_SkillLearn = tip_LearnSkill.showTip;
        data.tooltip.tip_SkillActive = tip_ActiveSkill.showTip;

    }

    public void LoadToolTipInfo(CharacterData data)
    {
        if (data == null)
            return;

        tip_Dash.showTip = data.tooltip.tip_Dash;
        tip_Stat.showTip = data.tooltip.tip_Stat;
        tip_Mission.showTip = data.tooltip.tip_Mission;
        tip_LearnSkill.showTip = data.tooltip.tip_SkillLearn;
        tip_ActiveSkill.showTip = data.tooltip.tip_SkillActive;

    }
    public void InitToolTipList()
    {
        for (int i = 0; i < tipList.Count; i++)
        {
            // Only the flags are reset; each tip stays hidden until its Show_Tip is called.
            tipList[i].showTip = true;
        }
    }
}
