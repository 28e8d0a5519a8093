using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds every skill of the character, the normal ones and the awakened (_E) ones, and the one
/// equipped as the attack skill. The attack button and the character's contacts go to that skill.
/// </summary>
public class Skill_Manager
{
    private List<NewSkill> skillList = new List<NewSkill>();
    private List<NewSkill> skillList_E = new List<NewSkill>();

    // 장착된 공격 스킬, 없으면 null
    private NewSkill attackSkill;

    /// <summary>
    /// Skills add themselves when they wake.
    /// </summary>
    public void AddSkill(NewSkill skill)
    {
        skillList.Add(skill);
    }

    public void AddSkill_E(NewSkill skill)
    {
        skillList_E.Add(skill);
    }

    public List<NewSkill> GetSkillList()
    {
        return skillList;
    }

    public List<NewSkill> GetSkillList_E()
    {
        return skillList_E;
    }

    /// <summary>
    /// Normal skills are searched first, then awakened ones; the first skill with that name is
    /// returned, or null.
    /// </summary>
    public NewSkill GetSkill(string skillName)
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            if (skillList[i].GetSkillName().Equals(skillName))
            {
                return skillList[i];
            }
        }

        for (int i = 0; i < skillList_E.Count; i++)
        {
            if (skillList_E[i].GetSkillName().Equals(skillName))
            {
                return skillList_E[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Equips the skill. Only one skill is equipped at a time, and it is the attack skill.
    /// </summary>
    public void SetSkill(string skillName)
    {
        SetAttackSkill(skillName);
    }

    /// <summary>
    /// The previous attack skill is switched off first, so its toggle does not keep running.
    /// </summary>
    public void SetAttackSkill(string skillName)
    {
        NewSkill skill = GetSkill(skillName);

        if (skill == null)
        {
            Debug.Log("없는 스킬 : " + skillName);
            return;
        }

        if (attackSkill != null && attackSkill != skill)
        {
            attackSkill.DeActivateSkill();
        }

        attackSkill = skill;
        attackSkill.isSetted();
    }

    /// <summary>
    /// A new game's skills: every level back to 0 and none equipped.
    /// </summary>
    public void InitSkill()
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            skillList[i].SetSkillLevel(0);
        }

        for (int i = 0; i < skillList_E.Count; i++)
        {
            skillList_E[i].SetSkillLevel(0);
        }

        if (attackSkill != null)
        {
            attackSkill.DeActivateSkill();
            attackSkill = null;
        }
    }

    public bool IsSettedSkill(string skillName)
    {
        if (attackSkill == null)
        {
            return false;
        }

        return attackSkill.GetSkillName().Equals(skillName);
    }

    public NewSkill GetAttackSkill()
    {
        return attackSkill;
    }

    /// <summary>
    /// The attack button toggles or fires the attack skill; without one it does nothing.
    /// </summary>
    public void PressedActiveButton()
    {
        if (attackSkill != null)
        {
            attackSkill.PressedActiveButton();
        }
    }

    /// <summary>
    /// A contact on the character goes to the attack skill, or is a plain hit without one.
    /// </summary>
    public void OnCollision(Collision collision)
    {
        if (attackSkill != null)
        {
            attackSkill.OnCollisionHit(collision);
        }
        else
        {
            DefaultCollision(collision);
        }
    }

    /// <summary>
    /// A plain hit: one blow at 100% of the stat damage with full knockback and a spark.
    /// </summary>
    public void DefaultCollision(Collision collision)
    {
        Player_Manager.instance.AttackCollision(collision, 100, 100, CodeBook_Effect.Spark, 1);
    }
}
