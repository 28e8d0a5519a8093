/*
 * Machine-gun skill registered through AddSkill_E that toggles three helper SkillObjects without
 * touching Btn_Attack.spin or EnergyRefiller. Each press flips activate and forces it off when
 * mana is short. It then hands every helper the damage rate, the full GetUseEnergy through
 * SetUseMana, and the on/off state. Level-ups refresh the helpers' values but leave their state as
 * it was.
 */
using UnityEngine;

public class Skill_MachineGun_E : NewSkill
{


    public SkillObject skillObject1;
    public SkillObject skillObject2;
    public SkillObject skillObject3;
    private bool activate;

    public Texture2D skillIcon;

    public void Awake()
    {
        Player_Manager.instance.skill_Manager.AddSkill_E(this);
    }


    #region 스킬 관련 함수들

    public override int EnableLevel()
    {
        return 170;
    }


    public override int GetDamageRate()
    {
        return 65 + level * GetLevelUPDamageRate();
    }

    public override int GetLevelUPDamageRate()
    {
        return 5;
    }

    public override Texture2D GetSkillIcon()
    {

        return skillIcon;
    }

    public override string GetSkillInfo()
    {
        return "블레이드에 3개의 자동 조준 머신건이 생기며 공격력의 " + GetDamageRate() + "% 피해를 입히는 총알을 초당 10번 발사한다";
    }

    public override string GetSkillName()
    {
        return "각성 머신건블레이드";
    }

    public override int GetUseEnergy()
    {
        // Level 3 gives 15 + 5 * 3 = 30.
        return 15 + GetLevelUPUseEnergy()*level;
    }

    public override int GetLevelUPUseEnergy()
    {
        return 5;
       
    }

    public override int LevelUPCostGemstone()
    {
        return 0;
    }

    public override int LevelUPCostSoulStone()
    {
        return 0;
    }


    public override void OnCollisionHit(Collision collision)
    {
        Player_Manager.instance.skill_Manager.DefaultCollision(collision);
    }

    public override void PressedActiveButton()
    {

        if (activate)
        {
            activate = false;
        }
        else
        {
            activate = true;
        }

        // Evaluated after the toggle, so a press that would turn the skill on without enough mana
        // leaves it off.
        if (Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()) == false)
        {
            activate = false;
        }

        SetSkillObject(skillObject1);
        SetSkillObject(skillObject2);
        SetSkillObject(skillObject3);
    }

    public override void SkillLevelUP()
    {
        level++;

        // Only values are refreshed here; no ActiveSkill call follows, so each helper keeps its
        // current on/off state.
        skillObject1.SetDamageRate(GetDamageRate());
        skillObject1.SetUseMana(GetUseEnergy());
        skillObject2.SetDamageRate(GetDamageRate());
        skillObject2.SetUseMana(GetUseEnergy());
        skillObject3.SetDamageRate(GetDamageRate());
        skillObject3.SetUseMana(GetUseEnergy());
    }

    private void SetSkillObject(SkillObject skillObject)
    {
        skillObject.SetDamageRate(GetDamageRate());
        // Each helper gets the whole cost rather than a tenth of it, and GetUseEnergyInfo shows
        // three times that figure.
        skillObject.SetUseMana(GetUseEnergy());
        skillObject.ActiveSkill(activate);
    }

    public override string GetUseEnergyInfo()
    {
        // Shows the combined figure for the three helpers: at level 3, 30 * 3 = 90.
        return "소모 에너지 : 초당 -" + GetUseEnergy()*3;
    }

    private void HandleEffect(Collision collision)
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Boom).GetComponent<Effect_Prefab>();
        effect.gameObject.transform.position = collision.contacts[0].point;
        effect.ActiveEffect();
    }

    public override void isSetted()
    {

    }

    public override void DeActivateSkill()
    {
        activate = false;
        // Switches the helpers off directly, without the mana check used in PressedActiveButton.
        skillObject1.ActiveSkill(activate);
        skillObject2.ActiveSkill(activate);
        skillObject3.ActiveSkill(activate);

    }

    #endregion
}
