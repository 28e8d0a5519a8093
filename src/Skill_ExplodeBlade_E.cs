/*
 * Explosion-on-collision skill that registers itself with skill_Manager through AddSkill_E in
 * Awake. Each button press toggles activate. On each collision while active, it charges
 * GetUseEnergy, deals the attack and spawns a boom effect and the Explode_E object at the first
 * contact point. Unlike the base explosion blade, it plays no sound, never touches Btn_Attack.spin
 * and falls back to the default collision without a pause when mana runs out.
 */
using UnityEngine;

public class Skill_ExplodeBlade_E : NewSkill {



    private bool activate;
    public Texture2D skillIcon;
    // Use this for initialization

    public void Awake()
    {

        // Player_Manager.instance and its skill_Manager must already exist when this Awake runs.
        Player_Manager.instance.skill_Manager.AddSkill_E(this);
    }





    #region 스킬 관련 함수들

    public override int EnableLevel()
    {
        return 150;
    }


    public override int GetDamageRate()
    {
        // Level 0 gives 25, and each level adds 5: level 4 gives 45.
        return 25 + level * GetLevelUPDamageRate();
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
        return "블레이드가 부딛치는 자리에 거대한 폭발이 일어나며 " + GetDamageRate() + "% 데미지의 광역 피해를 입힌다";
    }

    public override string GetSkillName()
    {
        return "각성 폭발블레이드";
    }

    public override int GetUseEnergy()
    {
        // Charged per collision: level 2 costs 4 + 6 * 2 = 16.
        return 4 + GetLevelUPUseEnergy() * level;
    }
    public override int GetLevelUPUseEnergy()
    {
        return 6;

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
        if (activate)
        {
            if (Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()))
            {
                Player_Manager.instance.ability_Manager.SubMana(GetUseEnergy());
                Player_Manager.instance.AttackCollision(collision, 100, 100, CodeBook_Effect.Spark, 1);
                HandleEffect(collision);
                // The first contact point is used for both effect placements, so the collision
                // must report at least one contact.
                GameObject explosion = JObject_Manager.instance.GetObject(CodeBook_SpinnerSkill.Explode_E, collision.contacts[0].point);
                explosion.SetActive(true);
            }
            else
            {
                // Without enough mana, the hit is handled like an ordinary collision and activate
                // stays true.
                Player_Manager.instance.skill_Manager.DefaultCollision(collision);
               
            }
        }
        else
        {
            Player_Manager.instance.skill_Manager.DefaultCollision(collision);
        }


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
    }

    public override void SkillLevelUP()
    {
        level++;
    }

    #endregion
}
