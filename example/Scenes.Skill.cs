using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The skill screen: the detail panel, the list controller (found by name by its rows) with its
    /// two tabs and the row template, kept under a hidden holder so that only its copies show, the
    /// gem stone label and the way back.
    /// </summary>
    public static void UI_Skill()
    {
        var info = Make<UI_SkillInfo>("UI_SkillInfo");
        Make<UI_SkillController>("UI_SkillController", null, c =>
        {
            c.info = info;
            c.slotSample = Make<Slot_Skill>("Slot_Skill", Hidden(c.transform, "sample")[0].transform,
                s => s.btn_SetSkill = Make<Button>("btn_SetSkill", s.transform), typeof(Image), typeof(Button)).gameObject;
        }, typeof(CanvasScaler));
        Make<TextGemStone>("TextGemStone", null, null, typeof(Text));
        Make<Btn_OnClick_Trigger>("GoToTown", null, b => b.msg = "GoToTown", typeof(Button));
    }

    /// <summary>
    /// The play controller's attack and dash buttons and MP bar, and the refiller that runs while it
    /// shows. The dash button's click goes to the player, as its inspector's OnClick would.
    /// </summary>
    static void SkillHud(Transform controller)
    {
        Make<Btn_Attack>("Btn_Attack", controller, null, typeof(Button));
        Make<Button>("Btn_Dash", controller, b => b.onClick.AddListener(() => Player_Manager.instance.Action_Dash()));
        Make<MP_Bar>("MP_Bar", controller, null, typeof(Slider), typeof(EnergyRefiller));
    }
}
