/*
 * Instant-cast skill. On each button press, if mana covers GetUseEnergy, it pays the cost once and
 * fires one sword storm. The storm comes from JObject_Manager at the player's transform and
 * travels along Player_Manager.instance.moveVector with the current damage rate. Collisions always
 * take the default path, and DeActivateSkill does nothing because no effect lasts between presses.
 */
using UnityEngine;

public class Skill_Storm : NewSkill
{

    

    private bool activate;

    public Texture2D skillIcon;


    #region 스킬 관련 함수들

    public override int EnableLevel()
    {
        return 100;
    }


    public override int GetDamageRate()
    {
        // Level 0 gives 25 percent, and each level adds 5: level 3 gives 40.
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
        return "블레이드가 칼날 폭풍을 일으켜 " + GetDamageRate() + "% 데미지의 광역 피해를 입힌다";
    }

    public override string GetSkillName()
    {
        return "스톰블레이드";
    }

    public override int GetUseEnergy()
    {
        // Paid once per press: level 3 costs 4 + 3 * 3 = 13.
        return 4 + GetLevelUPUseEnergy()*level;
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

        // With too little mana, the press is ignored: nothing is spent and no storm fires.
        if(Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()))
        {
            Player_Manager.instance.ability_Manager.SubMana(GetUseEnergy());
            Effect_SwordStorm effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Sword_Storm, Player_Manager.instance.transform).GetComponent<Effect_SwordStorm>();
            effect.FireStorm(GetDamageRate(), 1000, Player_Manager.instance.moveVector); 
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
