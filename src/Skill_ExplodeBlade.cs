/*
 * Toggle skill that turns each blade collision into an explosion while it is switched on.
 * PressedActiveButton flips activate and copies it into Btn_Attack.spin. While active,
 * OnCollisionHit pays GetUseEnergy per hit, plays the bomb sound, deals the attack and spawns a
 * boom effect and an explosion object at the first contact point. When mana runs short, the hit
 * falls back to the default collision and StopSpin clears the spin flag for a moment.
 */
using UnityEngine;
using System.Collections;

public class Skill_ExplodeBlade : NewSkill {



    private bool activate;

    public Texture2D skillIcon;


    #region 스킬 관련 함수들

    public override int EnableLevel()
    {
        return 130;
    }


    public override int GetDamageRate()
    {
        // Rises by 2 per level: level 0 gives 27, level 5 gives 37.
        return 27 + level * GetLevelUPDamageRate();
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
        return "블레이드가 부딛치는 자리에 폭발이 일어나며 " + GetDamageRate() + "% 데미지의 광역 피해를 입힌다";
    }

    public override string GetSkillName()
    {
        return "폭발블레이드";
    }

    public override int GetUseEnergy()
    {
        // Rises by 3 per level after truncation: level 3 gives 20 + (int)(6 * 3 * 0.5) = 29.
        return 20 + (int)(GetLevelUPUseEnergy() * level * 0.5f);
    }

    public override int GetLevelUPUseEnergy()
    {
        return 6;

    }

    public override int LevelUPCostGemstone()
    {
        // Integer division makes the cost step every two levels: level 0 costs 5, levels 1 and 2
        // cost 12, level 3 costs 19.
        return 5 + ((((1 + level) / 2) * 7));
    }

    public override int LevelUPCostSoulStone()
    {
        return 0;
    }


    public override void OnCollisionHit(Collision collision)
    {
        if (activate)
        {
            if (Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()))
            {
                SFXManager.instance.PlayBomb();
                Player_Manager.instance.ability_Manager.SubMana(GetUseEnergy());
                Player_Manager.instance.AttackCollision(collision, 100, 100, CodeBook_Effect.Spark, 1);
                HandleEffect(collision);
                GameObject explosion = JObject_Manager.instance.GetObject(CodeBook_SpinnerSkill.Explode, collision.contacts[0].point);
                explosion.SetActive(true);
            }
            else
            {
                Player_Manager.instance.skill_Manager.DefaultCollision(collision);
                // The coroutine is started by name, so this string must match the StopSpin method.
                StartCoroutine("StopSpin");
            }
        }
        else
        {
            // When the skill is off, the hit takes the default collision path with no mana cost.
            Player_Manager.instance.skill_Manager.DefaultCollision(collision);
        }


    }

    /// <summary>
    /// Clears Btn_Attack.spin, then sets it again after 0.15 s if the skill is still active.
    /// </summary>
    IEnumerator StopSpin()
    {
        Btn_Attack.spin = false;
        yield return new WaitForSeconds(0.15f);
        Btn_Attack.spin = activate;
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

        Btn_Attack.spin = activate;



    }

    public override string GetUseEnergyInfo()
    {
        return "소모 에너지 : 충돌 시 -" + GetUseEnergy();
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
    }

    public override void SkillLevelUP()
    {
        level++;
        // Tells observers of the HP stat that the skill level has changed.
        Player_Manager.instance.statPoint_Manager.HP.NotifyObservers();
    }

    #endregion
}
