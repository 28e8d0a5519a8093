using System.Collections;
using UnityEngine;

public class Skill_DualBlade : NewSkill
{
	private bool activate;
	
	public Texture2D skillIcon;

	public override int EnableLevel ()
	{
		return 30;
	}

	public override int GetDamageRate ()
	{
		// At level 5 this gives 55 + 5 * 2 = 65 percent per hit.
		return 55 + level * GetLevelUPDamageRate ();
	}

	public override int GetLevelUPDamageRate()
	{
		return 2;
	}

	public override Texture2D GetSkillIcon ()
	{
		return skillIcon;
	}

	public override string GetSkillInfo ()
	{
		return "블레이드가 부딛치는 적에게 "+ GetDamageRate() +"%의 데미지로 2번 가격한다";
	}

	public override string GetSkillName ()
	{
		return "듀얼블레이드";
	}

	public override int GetUseEnergy ()
	{
		// Half-steps round down. At level 3 the cost is 4 + (int)(3 * 3 * 0.5) = 4 + 4 = 8 mana.
		return 4 + (int)(GetLevelUPUseEnergy() * level * 0.5f );
	}

	public override int GetLevelUPUseEnergy()
	{
		return 3;
	}

	public override int LevelUPCostGemstone ()
	{
		return 6+level;
	}
	
	public override int LevelUPCostSoulStone()
	{
		return 0;
	}
	
	/**
	 * 기본 공격력으로 2번 공격 
	 */
	public override void OnCollisionHit (Collision collision)
	{
		// While active, each hit costs mana. If mana is short, the hit is handled as a normal
		// collision.
		if (activate) {

			//마나가 충분한지 체크 부족하면 발동하지 않고 넘김
			if(Player_Manager.instance.ability_Manager.IsEnoughMana(GetUseEnergy()) == true)
			{
				//충분하다면 공격 댐지랑 동시에 체력 소모
				Player_Manager.instance.ability_Manager.SubMana(GetUseEnergy());
				// The final argument gives two hits at the skill's damage rate.
				Player_Manager.instance.AttackCollision(collision, GetDamageRate(), 100, CodeBook_Effect.Spark, 2);
			}
			else
			{
				//부족할 경우 충돌 기본 처리 이후에 버튼을 다시 누르도록 만듦
				Player_Manager.instance.skill_Manager.DefaultCollision(collision);
				// Spin is turned off for 0.15 seconds and then back on if the skill is still active.
				StartCoroutine(StopSpin());
			}
		} else {

			Player_Manager.instance.skill_Manager.DefaultCollision(collision);
		}
	}
	
	private IEnumerator StopSpin ()
	{
		Btn_Attack.spin = false;
		yield return new WaitForSeconds(0.15f);
		
		Btn_Attack.spin = activate;
	}

	public override void PressedActiveButton ()
	{
		if (activate) {
			activate = false;
		} else{
			activate = true;
		}
		
		// The attack button's spin follows the toggle.
		Btn_Attack.spin = activate;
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
		Btn_Attack.spin = false;
	}

	public override void SkillLevelUP ()
	{
		level ++;
		
		// Notifies HP observers so that panels watching that stat refresh after a skill level
		// change.
		Player_Manager.instance.statPoint_Manager.HP.NotifyObservers();
	}
}
