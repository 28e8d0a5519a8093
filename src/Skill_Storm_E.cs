/*
 * Instant-cast skill registered through AddSkill_E that fires three sword storms per press. If
 * mana covers GetUseEnergy, it pays the cost once and pulls three storms from JObject_Manager at
 * the player's transform. Each storm fires with the same damage rate along a direction 120 degrees
 * from the last. Collisions take the default path, and the deactivation hook does nothing.
 */
using UnityEngine;

public class Skill_Storm_E : NewSkill
{



    private bool activate;

    public Texture2D skillIcon;

    // Use this for initialization

    public void Awake()
    {

        // Player_Manager.instance and its skill_Manager must exist before this Awake runs.
        Player_Manager.instance.skill_Manager.AddSkill_E(this);
    }

   


    #region 스킬 관련 함수들

    public override int EnableLevel()
    {
        return 200;
    }


    public override int GetDamageRate()
    {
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
        return "블레이드가 3개의 칼날 폭풍을 일으켜 " + GetDamageRate() + "% 데미지의 광역 피해를 입힌다";
    }

    public override string GetSkillName()
    {
        return "각성 스톰블레이드";
    }

    public override int GetUseEnergy()
    {
        // Paid once for all three storms: level 2 costs 4 + 3 * 2 = 10.
        return 4 + GetLevelUPUseEnergy() * level;
    }
    public override int GetLevelUPUseEnergy()
    {
        return 3;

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

        // Too little mana skips the whole cast, so a press fires either all three storms or none.
        if (Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()))
        {
            Player_Manager.instance.ability_Manager.SubMana(GetUseEnergy());

            Effect_SwordStorm effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Sword_Storm,Player_Manager.instance.transform).GetComponent<Effect_SwordStorm>();
            effect.FireStorm(GetDamageRate(), 1000, Player_Manager.instance.moveVector);

            Effect_SwordStorm effect2 = JObject_Manager.instance.GetObject(CodeBook_Effect.Sword_Storm,Player_Manager.instance.transform).GetComponent<Effect_SwordStorm>();
            // Rotating about the Y axis turns moveVector by 120 degrees in the horizontal plane
            // for the second storm.
            Vector3 movevec2 = Quaternion.Euler(0, 120, 0) * Player_Manager.instance.moveVector;
            effect2.FireStorm(GetDamageRate(), 1000, movevec2);

            Effect_SwordStorm effect3 = JObject_Manager.instance.GetObject(CodeBook_Effect.Sword_Storm, Player_Manager.instance.transform).GetComponent<Effect_SwordStorm>();
            // Rotating the second direction again gives 240 degrees, so the three storms spread
            // evenly around the player.
            Vector3 movevec3 = Quaternion.Euler(0, 120, 0) * movevec2;
            effect3.FireStorm(GetDamageRate(), 1000, movevec3);
        }






    }

    public override string GetUseEnergyInfo()
    {
        return "소모 에너지 : 사용 시 -" + GetUseEnergy();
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

    }

    public override void SkillLevelUP()
    {
        level++;
    }

    #endregion
}
