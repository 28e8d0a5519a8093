/*
 * Collects the rewards of one run. It keeps per-code totals in a table, keeps first-seen order in
 * a list, and keeps running sums for money, gemstones and soulstones. The five-argument AddResult
 * classifies a pickup, updates these totals, credits the player and triggers the matching UI and
 * sound. ResetResults empties everything for the next run.
 */
using System.Collections.Generic;
using UnityEngine;

public class Result_Manager {

	private int gainMoney;
	private int gainGemStone;
	private int gainSoulStone;

	private Dictionary<string, int> resultTable = new Dictionary<string, int> ();
	private List<string> resultList = new List<string> ();

	public int GainMoney {
		get {
			return this.gainMoney;
		}
	}

	public int GainGemStone {
		get {
			return this.gainGemStone;
		}
	}

	public int GainSoulStone {
		get {
			return this.gainSoulStone;
		}
	}

	/// <summary>
	/// Sums amounts per code. A code enters the list only the first time it is seen, so the list
	/// has no duplicates and stays in arrival order.
	/// </summary>
	public void AddResult (string oreCode, int gainAmount) {
		if (!resultTable.ContainsKey (oreCode)) {
			resultTable.Add (oreCode, gainAmount);
			resultList.Add (oreCode);
		} else {
			resultTable [oreCode] = resultTable [oreCode] + gainAmount;
		}
	}

	/// <summary>
	/// Any code other than the two stones counts as money. In that case only the money argument is
	/// used, recorded under the key "money"; hp and exp are not read. A null itemCode throws on
	/// Equals.
	/// </summary>
	public void AddResult (int hp, int exp, int money, string itemCode, int itemNum) {
		if (itemCode.Equals (CodeBook_DropItem.GemStone)) {
			gainGemStone += itemNum;
			AddResult (itemCode, itemNum);
			Player_Manager.instance.AddItem (itemCode, itemNum);
			UIControll_Manager.instance.ShowGem (itemNum);
			SFXManager.instance.PlayGetGem ();
		} else if (itemCode.Equals (CodeBook_DropItem.SoulStone)) {
			gainSoulStone += itemNum;
			AddResult (itemCode, itemNum);
			Player_Manager.instance.AddItem (itemCode, itemNum);
			SFXManager.instance.PlayGetSoul ();
		} else {
			gainMoney += money;
			AddResult ("money", money);
			Player_Manager.instance.account_Manager.AddMoney (money);
			UIControll_Manager.instance.ShowMoney (money);
			SFXManager.instance.PlayGetGold ();
		}
	}

	public List<string> GetResultList () {
		return this.resultList;
	}

	/// <summary>
	/// Returns 0 for a code that was never added, instead of throwing.
	/// </summary>
	public int GetResultValue (string oreCode) {
		if (!resultTable.ContainsKey (oreCode)) {
			return 0;
		}
		return resultTable [oreCode];
	}

	internal void ResetResults () {
		resultTable.Clear ();
		resultList.Clear ();
		gainSoulStone = 0;
		gainMoney = 0;
		gainGemStone = 0;
	}
}
