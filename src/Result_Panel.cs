/*
 * Fills in the end-of-run summary whenever the panel is enabled, reading totals from the world's
 * Result_Manager and play time from the UI manager. The double button shows a rewarded ad. When
 * GetDoubleResult runs, it credits the same totals a second time, counting the labels up over
 * about one second.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Result_Panel : MonoBehaviour {

	public Text time;
	public Text mps;
	public Text money;
	public Text gemStone;
	public Text soulStone;

	private int ironNum;
	private int silverNum;
	private int goldNum;
	private int redStoneNum;
	private int blueStoneNum;
	private int greenStoneNum;

	public Button btn_Double;
	public Text text_Double;

	private int gainMoney;
	private int gainGem;
	private int gainSoul;

	private void Awake () {
		btn_Double.interactable = true;
		btn_Double.onClick.AddListener (ShowAds);
	}

	void OnEnable () {
		if (World_Manager.instance == null) {
			return;
		}
		Result_Manager rm = World_Manager.instance.result_Manager;
		UpdateButton ();

		int t = UIControll_Manager.instance.GetTime ();
		// Minutes and seconds are not padded, so 125 seconds shows as 2 : 5.
		time.text = "플레이타임  " + t / 60 + " : " + t % 60;
		gainMoney = rm.GainMoney;
		gainGem = rm.GainGemStone;
		gainSoul = rm.GainSoulStone;
		// Integer division: 1000 coins over 300 seconds shows 3 per second. The t check avoids
		// dividing by zero.
		if (t != 0) {
			mps.text = "초당 획득 코인 : " + UIText.GetCommaMoney (gainMoney / t);
		}

		money.text = Show (rm.GainMoney);
		gemStone.text = Show (rm.GainGemStone);
		soulStone.text = Show (rm.GainSoulStone);

		if (t != 0) {
			// Writes one tab-separated line: the damage stat, play time, money, money per second,
			// gems and souls.
			LogDataController.AddLogData ("OutMine_Result" + "\t" + 
				Player_Manager.instance.statPoint_Manager.Damage.Value + "\t" +
				t + "\t" +
				gainMoney + "\t" +
				gainMoney / t + "\t" +
				gainGem + "\t" +
				gainSoul);
		}
	}
	private void UpdateButton () {
		if (AdmobReward.instance.IsLoadedAds ()) {
			btn_Double.interactable = true;
			text_Double.text = "광고보고\n보상x2";
		} else {
			btn_Double.interactable = false;
			text_Double.text = "보상받을\n광고가없습니다";

			AdmobReward.instance.LoadVideoAd ();
		}

		Debug.Log ("<<< Show Rewards Panel >>>");
	}

	private string Show (int num) {

		// The #,### pattern prints zero as an empty string, so zero is returned explicitly.
		if (num == 0) {
			return "0";
		}
		return string.Format ("{0:#,###}", num);
	}

	void ShowAds () {
		btn_Double.interactable = false;
		AdmobReward.instance.ShowVideoAd ();
	}

	public void GetDoubleResult () {
		text_Double.text = "이미보상을\n받았습니다.";
		StartCoroutine (ShowDoubleMoney ());

		LogDataController.AddLogData ("Show Ads Double\t" + 
			Player_Manager.instance.statPoint_Manager.Damage.Value + "\t" +
			gainMoney + "\t" +
			gainGem + "\t" +
			gainSoul);
	}

	IEnumerator ShowDoubleMoney () {
		Result_Manager rm = World_Manager.instance.result_Manager;

		int money = rm.GainMoney;
		// Each total is split into 50 truncated 2 percent steps, and the final Add pays the
		// remainder so the sum is exact. For example, 1234 money gives 24 per step, 1200 over the
		// loop and 34 at the end.
		int moneyPotion = (int)(money * 0.02f);
		int gem = rm.GainGemStone;
		int gemPotion = (int)(gem * 0.02f);
		int soul = rm.GainSoulStone;
		int soulPotion = (int)(soul * 0.02f);

		for (int i = 0; i < 50; i++) {
			Add (moneyPotion, gemPotion, soulPotion);
			// Fifty waits of 0.02 seconds spread the count-up over roughly one second.
			yield return new WaitForSeconds (0.02f);
			SFXManager.instance.PlayGetGold ();
		}
		Add (money - moneyPotion * 50, gem - gemPotion * 50, soul - soulPotion * 50);
	}

	/// <summary>
	/// Raises both the displayed totals and the player's account. The display started at the run's
	/// totals in OnEnable, so it ends at twice those figures.
	/// </summary>
	private void Add (int money, int gem, int soul) {
		gainMoney += money;
		gainGem += gem;
		gainSoul += soul;

		this.money.text = Show (gainMoney);
		gemStone.text = Show (gainGem);
		soulStone.text = Show (gainSoul);

		Player_Manager.instance.account_Manager.AddMoney (money);
		Player_Manager.instance.account_Manager.AddGemStone (gem);
		Player_Manager.instance.account_Manager.AddSoulStone (soul);
	}
}
