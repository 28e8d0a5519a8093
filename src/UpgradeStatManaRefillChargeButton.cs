/*
 * Charge-style upgrade button for the ManaRefill stat, paid with money. While the Damage stat is
 * under 30 it shows the locked background and hides the button. Otherwise a slider shows money
 * held against the cost, and the button appears once the cost is affordable. It redraws on account
 * or stat changes, when enabled and after each upgrade.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpgradeStatManaRefillChargeButton : MonoBehaviour, JObserver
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
		stat = Player_Manager.instance.statPoint_Manager.ManaRefill;//어느 스텟 통제의 객체인가
		
		Player_Manager.instance.account_Manager.AttachObserver(this);
		this.btnUpgrade.onClick.AddListener(UpgradeManaRefill);
		
		stat.AttachObserver (this);
		
		UpdateUI ();
	}
	
	void OnEnable ()
	{
		// This may run before Start assigns the stat; UpdateUI fetches it in that case.
		UpdateUI ();
	}
	
	void UpgradeManaRefill()
	{
		stat.StatLevelUP ();

		LogDataController.AddLogData ("LvUP ManaRefill\t" + stat.Value);

		UpdateUI ();
	}
	
	public void UpdateObserver(){
		UpdateUI ();
	}
	
	public void UpdateUI(){

		if (stat == null) {
			stat = Player_Manager.instance.statPoint_Manager.ManaRefill;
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
		
		// For example, 3,000 money against a cost of 12,000 puts the slider at 0.25.
		this.UpdateSlider(Player_Manager.instance.account_Manager.GetMoney(),stat.StatLevelUPCost());
		
		if (IsActivate()) {
			
			// SetActive is called only when the button's state actually changes.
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
			this.stat = Player_Manager.instance.statPoint_Manager.ManaRefill;
		}
		
		if (Player_Manager.instance.account_Manager.IsEnoughMoney(stat.StatLevelUPCost())) {
			return true;
		}
		
		return false;
	}
	
	void UpdateSlider(float value,float maxValue){
		this.sliderCharge.value = value/maxValue;
	}
}
