/*
 * Upgrade panel for the HP stat, paid in gemstones and locked until the Damage stat reaches 30. It
 * observes the account, HP and Damage and redraws on any change. Upgrades come from a click or
 * from holding the push button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpgradeStatHP : MonoBehaviour,JObserver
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

	/// <summary>
	/// The Damage-stat value needed before this upgrade is enabled or bought.
	/// </summary>
	private int conditionLevel = 30;


	// Use this for initialization
	void Start ()
	{
		stat = Player_Manager.instance.statPoint_Manager.HP;//어느 스텟 통제의 객체인가

		Player_Manager.instance.account_Manager.AttachObserver(this);
		this.btnUpgrade.onClick.AddListener(UpgradeHP);

		stat.AttachObserver (this);

		Player_Manager.instance.statPoint_Manager.Damage.AttachObserver (this);
	}

	public void Update ()
	{
		// After two seconds of push time it makes one upgrade, then sets the time to 1.85, 0.15
		// below the threshold, so holding repeats the upgrade.
		if (btnPush.GetPushTime() >= 2f) {
			UpgradeHP();
			btnPush.SetPushTime(1.85f);
		}
	}

	void UpgradeHP()
	{
		if (Player_Manager.instance.statPoint_Manager.Damage.Value >= conditionLevel) {
			stat.StatLevelUPGem ();
		}
	}

	public void UpdateObserver(){
		UpdateUI ();
	}

	public void UpdateUI(){

		this.textLevel.text = "Lv."+stat.Value.ToString();
		this.textAbilityNow.text = Player_Manager.instance.ability_Manager.GetMaxMana().ToString();
		this.textCost.text = UIText.GetCommaMoney(stat.StatLevelUPCostGem());


		if (IsActivate()) {
			btnUpgrade.interactable = true;
			btnUpgrade.image.sprite = Texture_Activate;
		} else {
			// When the Damage requirement is met but gems are short, the sprite dims and
			// interactable keeps its last value; only below the requirement is the button
			// disabled.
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

		// stat is set in Start, so calls before then report false.
		if (this.stat == null) {
			return false;
		}

		if (Player_Manager.instance.statPoint_Manager.Damage.Value >= conditionLevel && Player_Manager.instance.account_Manager.IsEnoughGemStone(stat.StatLevelUPCostGem())) {
			return true;
		}

		return false;
	}
}
