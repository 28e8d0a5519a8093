/*
 * Awakened dual-blade skill. While toggled on, each collision spends mana and strikes five times
 * at the current damage rate. Otherwise it falls back to the skill manager's default collision
 * handling.
 */
using UnityEngine;

public class Skill_DualBlade_E : NewSkill
{
	private bool activate;
	
	public Texture2D skillIcon;
	
	/// <summary>
	/// Hides NewSkill.Awake, so this skill registers through AddSkill_E instead of AddSkill.
	/// </summary>
	public void Awake()
	{
		Player_Manager.instance.skill_Manager.AddSkill_E (this);
	}
	
	public override int EnableLevel ()
	{
		return 130;
	}
	
	public override int GetDamageRate ()
	{
		// For example, level 3 gives 65 + 3 * 5 = 80 percent.
		return 65 + level * GetLevelUPDamageRate ();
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
		return "블레이드가 부딛치는 적에게 "+ GetDamageRate() +"%의 데미지로 5번 가격한다";
	}
	
	public override string GetSkillName ()
	{
		return "각성 듀얼블레이드";
	}

	public override int GetUseEnergy ()
	{
		// There is no base cost: level 0 uses 0 energy and level 4 uses 12.
		return GetLevelUPUseEnergy() * level;
	}

	public override int GetLevelUPUseEnergy()
	{
		return 3;
	}
	
	public override int LevelUPCostGemstone ()
	{
		return 0;
	}
	
	public override int LevelUPCostSoulStone()
	{
		return 0;
	}
	/**
	 * 기본 공격력으로 5번 공격 
	 */
	public override void OnCollisionHit (Collision collision)
	{
		if (activate) {
			
			//마나가 충분한지 체크 부족하면 발동하지 않고 넘김
			if(Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()) == true)
			{
				//충분하다면 공격 댐지랑 동시에 체력 소모
				Player_Manager.instance.ability_Manager.SubMana(GetUseEnergy());
				Player_Manager.instance.AttackCollision(collision, GetDamageRate(), 100, CodeBook_Effect.Spark, 5);
			}
			else
			{
				// When mana is short, the hit is handled as if the skill were off. activate stays
				// on, so the next collision with enough mana charges again.
				Player_Manager.instance.skill_Manager.DefaultCollision(collision);
			}
		} else {
			Player_Manager.instance.skill_Manager.DefaultCollision(collision);
		}
	}

	public override void PressedActiveButton ()
	{
		if (activate) {
			activate = false;
		} else{
			activate = true;
		}
		
	}

	public override string GetUseEnergyInfo ()
	{
		return "소모 에너지 : 충돌 시 -" + GetUseEnergy ();
	}

	public override void isSetted ()
	{
		
	}

	public override void DeActivateSkill ()
	{
		activate = false;
	}

	public override void SkillLevelUP ()
	{
		level ++;
	}
}
