/*
 * Charge-style upgrade button bound to the HP stat and paid in gemstones. A slider shows how much
 * of the cost is held, and the button appears only when the cost is affordable. A lock is shown
 * while the Damage stat is under 30. It redraws on account or stat changes and when enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpgradeStatManaChargeButton : MonoBehaviour,JObserver
{
	public Slider sliderCharge;

	public Button btnUpgrade;

	public GameObject bgLocked;
	public GameObject bgUnLocked;

	public Text textLevel;


	private Stat stat;
	
	
	private int conditionLevel = 30;
	
	
	// Use this for initialization
	void Start ()
	{
		stat = Player_Manager.instance.statPoint_Manager.HP;//어느 스텟 통제의 객체인가
		
		Player_Manager.instance.account_Manager.AttachObserver(this);
		this.btnUpgrade.onClick.AddListener(UpgradeHP);
		
		stat.AttachObserver (this);

		UpdateUI ();
	}
	
	void OnEnable ()
	{
		// OnEnable runs before Start, so UpdateUI fetches the stat itself while it is still null.
		UpdateUI ();
	}
	
	void UpgradeHP()
	{
		// There is no Damage check here; the button is deactivated while the panel is locked.
		stat.StatLevelUPGem ();

		LogDataController.AddLogData ("LvUP Mana\t" + stat.Value);

		UpdateUI ();
	}
	
	public void UpdateObserver(){
		UpdateUI ();
	}
	
	public void UpdateUI(){

		if (stat == null) {
			stat = Player_Manager.instance.statPoint_Manager.HP;
		}

		this.textLevel.text = "Lv "+stat.Value;

		if (Player_Manager.instance.statPoint_Manager.Damage.Value < conditionLevel) {
			bgLocked.SetActive(true);
			bgUnLocked.SetActive(false);

			if(this.btnUpgrade!=null)
			{
				this.btnUpgrade.gameObject.SetActive(false);
			}

			return;
		}

		bgLocked.SetActive(false);
		bgUnLocked.SetActive(true);

		// For example, 50 gems against a cost of 200 sets the slider to 0.25.
		this.UpdateSlider(Player_Manager.instance.account_Manager.GetGemStone(),stat.StatLevelUPCostGem());

		if (IsActivate()) {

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

		if (this.stat == null) {
			this.stat = Player_Manager.instance.statPoint_Manager.HP;
		}
		
		// Only gems are checked; the Damage lock is handled earlier in UpdateUI.
		if (Player_Manager.instance.account_Manager.IsEnoughGemStone(stat.StatLevelUPCostGem())) {
			return true;
		}
		
		return false;
	}

	void UpdateSlider(float value,float maxValue){
		this.sliderCharge.value = value/maxValue;
	}

}
