/*
 * Sustained skill that drives one helper SkillObject with the same toggle pattern as the
 * machine-gun blade. A press flips activate and forces it off when mana cannot cover GetUseEnergy.
 * The result is copied into Btn_Attack.spin and EnergyRefiller.useMana, and the helper gets the
 * damage rate, a tenth of the cost and the state. Level-ups update the helper. While the skill is
 * active, a level-up calls skill_Manager when maximum mana falls below the new cost.
 */
using UnityEngine;

public class Skill_StormBlade : NewSkill
{


    public SkillObject skillObject;
    private bool activate;

    public Texture2D skillIcon;

    

    #region 스킬 관련 함수들

    public override int EnableLevel()
    {
        return 700;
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
        return "블레이드가 칼날 폭풍을 일으켜 초당 10번 " + GetDamageRate() + "% 데미지의 광역 피해를 입힌다";
    }

    public override string GetSkillName()
    {
        return "블레이드스톰";
    }

    public override int GetUseEnergy()
    {
        // Level 1 costs 2500 + 30 = 2530, so the helper then gets (int)(2530 * 0.1f) = 253.
        return 2500 + GetLevelUPUseEnergy() * level;
    }
    public override int GetLevelUPUseEnergy()
    {
        return 30;
    }

    public override int LevelUPCostGemstone()
    {
        // Level 0 costs 2000 gems, and each level adds 1000.
        return 2000 + (level * 1000);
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

        // Checked after the toggle, so the skill can only be switched on while current mana covers
        // one full cost.
        if (Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()) == false)
        {
            activate = false;
        }

        Btn_Attack.spin = activate;

        if (activate)
        {
            EnergyRefiller.useMana = GetUseEnergy();
        }
        else
        {
            
            EnergyRefiller.useMana = 0;
        }

        skillObject.SetDamageRate(GetDamageRate());
        skillObject.SetUseMana((int)(GetUseEnergy() * 0.1f));
        skillObject.ActiveSkill(activate);
    }

    public override string GetUseEnergyInfo()
    {
        return "소모 에너지 : 초당 -" + GetUseEnergy();
    }

    public override void isSetted()
    {

    }

    public override void DeActivateSkill()
    {
        activate = false;
        Btn_Attack.spin = false;
        EnergyRefiller.useMana = 0;
        // Turns the helper's GameObject off directly instead of calling ActiveSkill(false) as
        // PressedActiveButton does.
        skillObject.gameObject.SetActive(false);
    }

    public override void SkillLevelUP()
    {
        level++;
        skillObject.SetDamageRate(GetDamageRate());
        skillObject.SetUseMana((int)(GetUseEnergy()*0.1f));

        if (activate)
        {
            EnergyRefiller.useMana = GetUseEnergy();


            // A cost above maximum mana could never be paid, so skill_Manager's
            // PressedActiveButton is called while the skill is active.
            if (Player_Manager.instance.ability_Manager.GetMaxMana() < GetUseEnergy())
            {
                Player_Manager.instance.skill_Manager.PressedActiveButton();
            }
        }
        Player_Manager.instance.statPoint_Manager.HP.NotifyObservers();
    }
}


#endregion
