/*
 * Awakened energy-ball skill that drives a SkillObject. It registers through AddSkill_E and never
 * touches the attack-button spin or EnergyRefiller. Toggling and level-ups push the current damage
 * rate and mana cost into the skill object.
 */
using UnityEngine;

public class Skill_EnergyBall_E : NewSkill
{
	public SkillObject skillObject;
	
	private bool activate;
	
	public Texture2D skillIcon;

	public void Awake()
	{
		// This Awake hides NewSkill.Awake, so registration goes through AddSkill_E instead of
		// AddSkill.
		Player_Manager.instance.skill_Manager.AddSkill_E (this);
	}

	public override int EnableLevel ()
	{
		return 190;
	}
	
	public override int GetDamageRate ()
	{
		// For example, level 2 gives 25 + 2 * 5 = 35 percent.
		return 25 + level * GetLevelUPDamageRate ();
	}
	
	public override int GetLevelUPDamageRate()
	{
		return 5;
	}
	
	public override Texture2D GetSkillIcon ()
	{
		return skillIcon;
	}
	
	public override string GetSkillInfo ()
	{
		return "블레이드 주변에 3개의 에너지 구체가 빠르게 회전하며 부딛치는 모든 적에게 공격력의"+ GetDamageRate() +"% 피해를 입힌다";
	}
	
	public override string GetSkillName ()
	{
		return "각성 에너지블레이드";
	}

	public override int GetUseEnergy ()
	{
		// For example, level 2 costs 50 + 20 * 2 = 90.
		return 50 + GetLevelUPUseEnergy() * level;
	}
	
	public override int GetLevelUPUseEnergy()
	{
		return 20;
	}
	
	public override int LevelUPCostGemstone ()
	{
		return 0;
	}
	
	/// <summary>
	/// Level-up cost is 5 soul stones and 0 gemstones.
	/// </summary>
	public override int LevelUPCostSoulStone ()
	{
		return 5;
	}
	
	public override void OnCollisionHit (Collision collision)
	{
		Player_Manager.instance.skill_Manager.DefaultCollision(collision);
	}
	
	public override void PressedActiveButton ()
	{
		if (activate) {
			activate = false;
		} else{
			activate = true;
		}
		
		// Switching on is refused when mana is below one cost. The skill object is still updated
		// and set to the resulting state.
		if (!Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy ())) {
			
			activate = false;
		}
		
		skillObject.SetDamageRate (GetDamageRate ());
		
		skillObject.SetUseMana (GetUseEnergy ());
		
		skillObject.ActiveSkill (activate);
	}
	
	public override string GetUseEnergyInfo ()
	{
		return "소모 에너지 : 초당 -" + GetUseEnergy ();
	}
	
	void HandleEffect (Collision collision)
	{
		Effect_Prefab effect = JObject_Manager.instance.GetObject (CodeBook_Effect.Boom).GetComponent<Effect_Prefab> ();
		
		effect.gameObject.transform.position = collision.contacts [0].point;
		
		effect.ActiveEffect (1, 1);
	}
	
	public override void isSetted ()
	{
		
	}
	
	public override void DeActivateSkill ()
	{
		activate = false;
		// Turns the skill object off as well as the flag.
		skillObject.ActiveSkill (activate);
	}
	
	public override void SkillLevelUP ()
	{
		level ++;
		
		// Keeps the skill object's damage rate and mana cost in step with the new level.
		skillObject.SetDamageRate (GetDamageRate ());
		
		skillObject.SetUseMana (GetUseEnergy ());
	}
}
