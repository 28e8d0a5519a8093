/*
 * Charge-style upgrade button for the current attack skill, paid in gemstones. The skill is
 * fetched again from the skill manager on every redraw, so a changed or missing skill is picked
 * up. With no skill, the panel shows as locked with an empty level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpgradeStatSkill : MonoBehaviour,JObserver
{

	public Slider sliderCharge;
	
	public Button btnUpgrade;
	
	public GameObject bgLocked;
	public GameObject bgUnLocked;
	
	public Text textLevel;
	
	
	private NewSkill skill;

	
	
	// Use this for initialization
	void Start ()
	{
		this.skill = Player_Manager.instance.skill_Manager.GetAttackSkill();
		
		// Only the account is observed. Skill level changes reach this panel through
		// UpgradeSkill's own redraw or a later account change.
		Player_Manager.instance.account_Manager.AttachObserver(this);
		this.btnUpgrade.onClick.AddListener(UpgradeSkill);

		UpdateUI ();
	}

	void OnEnable ()
	{
		UpdateUI ();
	}
	
	void UpgradeSkill()
	{
		// LevelUPSkill levels up only if the gemstones are accepted, so the log line may record an
		// unchanged level.
		skill.LevelUPSkill ();

		LogDataController.AddLogData ("LvUP Skill\t" + skill.ToString ());

		UpdateUI ();
	}
	
	public void UpdateObserver(){
		UpdateUI ();
	}
	
	public void UpdateUI(){
		
		this.skill = Player_Manager.instance.skill_Manager.GetAttackSkill ();
		
		//Level 시작 30부터 스킬이 안열림
		if (this.skill == null) {

			this.bgLocked.SetActive(true);
			this.bgUnLocked.SetActive(false);
			this.textLevel.text = string.Empty;
			
			if(this.btnUpgrade!=null)
			{
				this.btnUpgrade.gameObject.SetActive(false);
			}
			
			return;
		}
		
		this.bgLocked.SetActive(false);
		this.bgUnLocked.SetActive(true);
		
		this.textLevel.text = "Lv "+this.skill.GetSkillLevel();
		
		// For example, 30 gems against a cost of 60 sets the slider to 0.5.
		this.UpdateSlider(Player_Manager.instance.account_Manager.GetGemStone(), skill.LevelUPCostGemstone());
		
		if (IsActivate ()) {
			
			if(this.btnUpgrade.gameObject.active == false)
			{
				this.btnUpgrade.gameObject.SetActive(true);
			}
			
		} else {
			
			if(this.btnUpgrade.gameObject.active == true)
			{
				this.btnUpgrade.gameObject.SetActive(false);
			}
		}
	}

	public bool IsActivate(){

		this.skill = Player_Manager.instance.skill_Manager.GetAttackSkill();

		if (this.skill == null) {
			return false;
		}

		if (Player_Manager.instance.account_Manager.IsEnoughGemStone(skill.LevelUPCostGemstone())) {
			return true;
		}

		return false;
	}
	
	void UpdateSlider(float value,float maxValue){
		this.sliderCharge.value = value/maxValue;
	}
}
