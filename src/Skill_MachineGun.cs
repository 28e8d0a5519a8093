/*
 * Sustained skill that arms three helper SkillObjects while it is on and records its mana drain in
 * EnergyRefiller. A press flips activate but forces it off when current mana cannot cover
 * GetUseEnergy. The result is copied into Btn_Attack.spin and EnergyRefiller.useMana, and each
 * helper then receives the damage rate, a tenth of the cost and the on/off state. SkillLevelUP
 * recomputes these values. While the skill is active, it calls skill_Manager when maximum mana
 * falls below the new cost.
 */
using UnityEngine;

public class Skill_MachineGun : NewSkill
{


    public SkillObject skillObject1;
    public SkillObject skillObject2;
    public SkillObject skillObject3;
    private bool activate;

    public Texture2D skillIcon;

    public void Awake()
    {
        // Registers with skill_Manager as the object loads, so Player_Manager.instance must
        // already be set.
        Player_Manager.instance.skill_Manager.AddSkill(this);
    }


    #region 스킬 관련 함수들

    public override int EnableLevel()
    {
        return 430;
    }


    public override int GetDamageRate()
    {
        return 68 + level * GetLevelUPDamageRate();
    }

    public override int GetLevelUPDamageRate()
    {
        return 2;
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
        return "머신건블레이드";
    }

    public override int GetUseEnergy()
    {
        // Level 2 costs 2 * 15 + 1000 = 1030, the figure GetUseEnergyInfo labels as per second.
        return level * GetLevelUPUseEnergy() + 1000;
    }
    public override int GetLevelUPUseEnergy()
    {
        return 15;

    }

    public override int LevelUPCostGemstone()
    {
        // Level 0 costs 5 + 1 * 75 = 80 gems, and each level adds 75.
        return 5 + (1 + level) * 75;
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

        // The check comes after the toggle, so turning on without enough mana leaves the skill
        // off; turning off is never blocked.
        if (Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()) == false)
        {
            activate = false;
        }

        Btn_Attack.spin = activate;

        if (activate)
        {
            // EnergyRefiller.useMana is static, so it holds a single drain value shared by every
            // skill that writes it.
            EnergyRefiller.useMana = GetUseEnergy();
        }
        else
        {
           
            EnergyRefiller.useMana = 0;
        }

        SetSkillObject(skillObject1);
        SetSkillObject(skillObject2);
        SetSkillObject(skillObject3);
    }


    private void SetSkillObject(SkillObject skillObject)
    {
        skillObject.SetDamageRate(GetDamageRate());
        // Each helper gets a tenth of the cost, truncated: 1030 gives 103.
        skillObject.SetUseMana((int)(GetUseEnergy()*0.1f));
        // Runs last, so a helper that switches on already has the current damage and mana values.
        skillObject.ActiveSkill(activate);      
    }

    public override string GetUseEnergyInfo()
    {
       return "소모 에너지 : 초당 -" + GetUseEnergy();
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
        Btn_Attack.spin = false;
        EnergyRefiller.useMana = 0;
        skillObject1.ActiveSkill(activate);
        skillObject2.ActiveSkill(activate);
        skillObject3.ActiveSkill(activate);

    }

    public override void SkillLevelUP()
    {
        level++;

        int useMana = (int)(GetUseEnergy() * 0.1f);
        skillObject1.SetDamageRate(GetDamageRate());
        skillObject1.SetUseMana(useMana);
        skillObject2.SetDamageRate(GetDamageRate());
        skillObject2.SetUseMana(useMana);
        skillObject3.SetDamageRate(GetDamageRate());
        skillObject3.SetUseMana(useMana);
        if (activate)
        {
            EnergyRefiller.useMana = GetUseEnergy();


            // A level-up can push the cost above maximum mana, and then the active skill could
            // never be paid for. In that case skill_Manager's PressedActiveButton is invoked.
            if (Player_Manager.instance.ability_Manager.GetMaxMana() < GetUseEnergy())
            {
                Player_Manager.instance.skill_Manager.PressedActiveButton();
            }
        }
        Player_Manager.instance.statPoint_Manager.HP.NotifyObservers();
    }
}


#endregion
