/*
 * Upgrade panel for the ManaRefill stat, paid with money and locked until the Damage stat reaches
 * 30. It observes the account, ManaRefill and Damage, and redraws the level, current refill, cost
 * and per-level gain. Upgrades come from a click or from holding the push button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpgradeStatManaRefill : MonoBehaviour,JObserver
{
	public Text textLevel;
	public Text textAbilityNow;//현재 능력치
	public Text textCost;
	public Text textUpgradePoint;
	
	public Button btnUpgrade;

	public Btn_Push btnPush;

	public Sprite Texture_Activate;
	public Sprite Texture_DeActivate;
	
	
	private Stat stat;
	
	
	private int conditionLevel = 30;
	
	
	// Use this for initialization
	void Start ()
	{
		stat = Player_Manager.instance.statPoint_Manager.ManaRefill;//어느 스텟 통제의 객체인가
		
		Player_Manager.instance.account_Manager.AttachObserver(this);
		this.btnUpgrade.onClick.AddListener(UpgradeManaRefill);
		
		stat.AttachObserver (this);
		
		Player_Manager.instance.statPoint_Manager.Damage.AttachObserver (this);
	}
	
	public void Update ()
	{
		// Two seconds of push time buys one level. Setting the time to 1.85 puts it 0.15 below the
		// threshold, so a held button keeps buying.
		if (btnPush.GetPushTime() >= 2f) {
			UpgradeManaRefill();
			btnPush.SetPushTime(1.85f);
		}
	}

	void UpgradeManaRefill()
	{
		if (Player_Manager.instance.statPoint_Manager.Damage.Value >= conditionLevel) {
			// Uses the money-priced StatLevelUP, matching the IsEnoughMoney check below.
			stat.StatLevelUP ();
		}
	}
	
	public void UpdateObserver(){
		UpdateUI ();
	}
	
	public void UpdateUI(){
		
		this.textLevel.text = "Lv."+stat.Value.ToString();
		this.textAbilityNow.text = Player_Manager.instance.ability_Manager.GetManaRefill().ToString();
		this.textCost.text = UIText.GetCommaMoney(stat.StatLevelUPCost());
		this.textUpgradePoint.text = "+"+Player_Manager.instance.ability_Manager.GetUpgradeManaRefillPoint().ToString();
		
		
		if (IsActivate()) {
			btnUpgrade.interactable = true;
			btnUpgrade.image.sprite = Texture_Activate;
		} else {
			// When the requirement is met but money is short, only the sprite dims and
			// interactable keeps its last value.
			if(Player_Manager.instance.statPoint_Manager.Damage.Value >= conditionLevel)
			{
				btnUpgrade.image.sprite = Texture_DeActivate;
			}
			else
			{
				btnUpgrade.interactable = false;
				btnUpgrade.image.sprite = Texture_DeActivate;
			}
		}
	}
	
	public bool IsActivate(){
		// Fetches the stat lazily if this is called before Start.
		if (this.stat == null) {
			this.stat = Player_Manager.instance.statPoint_Manager.ManaRefill;
		}
		
		if (Player_Manager.instance.statPoint_Manager.Damage.Value >= conditionLevel && Player_Manager.instance.account_Manager.IsEnoughMoney(stat.StatLevelUPCost())) {
			return true;
		}
		
		return false;
	}
}
