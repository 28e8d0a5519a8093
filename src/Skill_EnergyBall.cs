/*
 * Energy-ball skill whose effect runs through a separate SkillObject. Toggling it pushes the
 * current damage rate and mana cost into that object and switches it on or off. While the skill is
 * active, the cost is published in EnergyRefiller.useMana. Blade collisions always get default
 * handling.
 */
using System.Collections;
using UnityEngine;

public class Skill_EnergyBall : NewSkill
{
	public SkillObject skillObject;
	
	private bool activate;
	
	public Texture2D skillIcon;

	public override int EnableLevel ()
	{
		return 250;
	}

	public override int GetDamageRate ()
	{
		return 25 + level * GetLevelUPDamageRate ();
	}
	
	public override int GetLevelUPDamageRate()
	{
		return 3;
	}

	public override Texture2D GetSkillIcon ()
	{
		return skillIcon;
	}

	public override string GetSkillInfo ()
	{
		return "블레이드 주변에 에너지 구체가 회전하며 부딛치는 모든 적에게 공격력의"+ GetDamageRate() +"% 피해를 입힌다";
	}

	public override string GetSkillName ()
	{
		return "에너지블레이드";
	}

	public override int GetUseEnergy ()
	{
		// For example, level 2 costs 600 + 10 * 2 = 620.
		return 600 + GetLevelUPUseEnergy() * level;
	}

	public override int GetLevelUPUseEnergy()
	{
		return 10;
	}
	
	public override int LevelUPCostGemstone ()
	{
		// For example, level 0 costs 5 + 1 * 20 = 25 gemstones and level 2 costs 65.
		return 5 + (1+level) * 20;
	}

	public override int LevelUPCostSoulStone ()
	{
		return 0;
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
		
		// Checked after the toggle, so switching on without enough mana for one cost leaves the
		// skill off; switching off is never reversed here.
		if (!Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy ())) {

			activate = false;
		}

		Btn_Attack.spin = activate;
		
		skillObject.SetDamageRate (GetDamageRate ());
		
		skillObject.SetUseMana (GetUseEnergy ());
		
		skillObject.ActiveSkill (activate);
		
		// This field is static, so it holds whatever the last skill set; it is cleared to 0 when
		// this skill is off.
		if(activate)
			EnergyRefiller.useMana = GetUseEnergy ();
		else
			EnergyRefiller.useMana = 0;
	}
	
	private IEnumerator StopSpin ()
	{
		Btn_Attack.spin = false;
		yield return new WaitForSeconds(0.1f);
		
		if (Btn_Attack.buttonDown)
		{
			Btn_Attack.spin = true;
		}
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
		// Clears every place the activation was recorded: the flag, the attack-button spin, the
		// refiller's mana use and the skill object.
		activate = false;
		Btn_Attack.spin = false;
		EnergyRefiller.useMana = 0;
		skillObject.ActiveSkill (activate);
	}

	public override void SkillLevelUP ()
	{
		level ++;
		
		skillObject.SetDamageRate (GetDamageRate ());
		
		skillObject.SetUseMana (GetUseEnergy ());

		// useMana is refreshed only while active, so a level-up while the skill is off leaves it
		// at 0.
		if (activate)
			EnergyRefiller.useMana = GetUseEnergy ();
		
		// Notifies the HP stat's observers, which include the upgrade panels attached to that
		// stat.
		Player_Manager.instance.statPoint_Manager.HP.NotifyObservers();
	}
}
