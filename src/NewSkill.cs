/*
 * Abstract base for player skills. Subclasses supply the names, icons, cost and damage formulas
 * and the behaviour. This class holds the level, registers itself with the skill manager on Awake,
 * and handles paid level-ups and observer notification.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class NewSkill : MonoBehaviour
{
	// 스킬의 레벨은 0에서 5까지? 일단 무한
	protected int level;

	//관찰자
	protected List<JObserver> observers;

	public abstract string GetSkillName();
	
	public abstract string GetSkillInfo();
	
	public abstract Texture2D GetSkillIcon();
	
	public abstract int EnableLevel();
	
	public abstract int GetUseEnergy();
    
	public abstract string GetUseEnergyInfo();
    
	public abstract int GetLevelUPUseEnergy();
    
	public abstract int GetDamageRate();
    
	public abstract int GetLevelUPDamageRate();

	public abstract int LevelUPCostGemstone ();

	public abstract int LevelUPCostSoulStone ();

	public abstract void SkillLevelUP();

	public abstract void isSetted ();

	public abstract void PressedActiveButton ();
	
	public abstract void OnCollisionHit(Collision collision);
	
	public abstract void DeActivateSkill();

	//게임 시작시 플레이어 데이터에 스킬을 전달하도록 한다. 이 때 모든 스킬의 각성은 False
	public void Awake()
	{
		Player_Manager.instance.skill_Manager.AddSkill(this);
	}
    
	public override string ToString ()
	{
		return GetSkillName() + "\t" + GetSkillLevel();
	}

	public void SetSkillLevel(int level){
		this.level = level;
	}
	
	public int GetSkillLevel(){
		return this.level;
	}

	/// <summary>
	/// The level rises only if UseGemStone accepts the current cost. Observers are notified either
	/// way, so bound UI also refreshes after a failed payment.
	/// </summary>
	public void LevelUPSkill(){

		//젬스톤을 지불하면 레벨업
		if(Player_Manager.instance.account_Manager.UseGemStone(this.LevelUPCostGemstone()))
		{
			this.SkillLevelUP();
		}

		NotifyObservers();
	}

	/// <summary>
	/// Needs both the Damage stat at EnableLevel or above and enough gemstones. For example, with
	/// EnableLevel 30 a Damage value of 25 fails before gems are checked.
	/// </summary>
	public bool IsCanLevelUP(){
		if (Player_Manager.instance.statPoint_Manager.Damage.Value < this.EnableLevel ()) {
			return false;
		}

		if (Player_Manager.instance.account_Manager.IsEnoughGemStone(this.LevelUPCostGemstone())) {
			return true;
		}

		return false;
	}


	//옵저버 패턴 테스트
	public void AttachObserver (JObserver observer)
	{
		if (this.observers == null) {
			this.observers = new List<JObserver> ();
		}
		
		this.observers.Add (observer);
		// Notifies every observer, including the new one, so it gets its first update at once;
		// attaching the same observer twice notifies it twice.
		this.NotifyObservers ();
	}
	
	//객체에게는 비공개, 하위 클래스는 사용 가능
	protected void NotifyObservers ()
	{
		if (this.observers == null) {
			return;
		}
		
		// The count is read once, so observers added during this loop are not reached in this
		// pass.
		int count = this.observers.Count;
		for (int i = 0; i < count; i++) {
			JObserver observer = this.observers [i];
			observer.UpdateObserver ();
		}
	}
}
