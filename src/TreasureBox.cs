/*
 * A hittable treasure box whose hit points live in a JResource_Layer that it observes. Each hit
 * calls IsEnoughValue(1) and shows a floating 1, ignoring the damage passed in. Once that call
 * returns zero or less, the box opens a single time. Half a second later it spawns twenty pickups,
 * 0.1 seconds apart, whose denomination follows the player's damage-stat upgrade cost. The
 * collider turns off at once and the object deactivates 3.5 seconds later; Reset returns the box
 * and any still-active pickups to JObject_Manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TreasureBox : OnHitable, JObserver {

	private string ItemCode = CodeBook_OreName.TreasureBox;
	private string gainItemCode = CodeBook_DropItem.CoinGold;

	private List<GameObject> dropItemList = new List<GameObject> ();

	int dropItem_Amount;

	int gainCost;

	private int itemMoney;

	public Text txt_BoxName;
	public JResource_Layer hp;
	private SetInfo hp_Bar;

	private Collider boxCollider;

	private int colliderCount;

	private bool isHit;

	public GameObject ui;
	private GameObject boxModel;

	public Animator animator;

	private bool isDestroy;

	/// <summary>
	/// Replaces any inspector-assigned hp with the component on this object and attaches as its
	/// observer, so the layer can call UpdateObserver to refresh the SetInfo bar.
	/// </summary>
	private void Awake () {
		colliderCount = 0;
		hp = GetComponent<JResource_Layer> ();
		hp.AttachObserver (this);
		hp_Bar = GetComponent<SetInfo> ();
		boxCollider = GetComponent<Collider> ();
	}

	/// <summary>
	/// Re-arms the box each time it is enabled: hittable again, UI hidden, and able to open once
	/// more.
	/// </summary>
	private void OnEnable () {
		boxCollider.enabled = true;
		isHit = false;
		ui.SetActive (false);
		isDestroy = false;
	}

	public void SetGameObject (GameObject gameObject) {
		this.boxModel = gameObject;
	}

	public void SetBoxModel () {
		Debug.Log (this.gameObject.transform.position);
		boxModel = transform.gameObject;
		boxModel.transform.position = this.gameObject.transform.position;
		boxModel.transform.rotation = Quaternion.Euler (0, 45, 0);

		boxModel.SetActive (true);
	}

	public void SetBoxData () {
		if (txt_BoxName != null) {
			txt_BoxName.text = "보물상자";
		}
		hp.SetJResource_Layer (1, 10, 0);

		gainItemCode = CodeBook_DropItem.CoinGold;
	}

	public override bool OnHit (int damage) {

		int lastHp = hp.IsEnoughValue (1);

		if (!isHit) {
			ui.SetActive (true);
		}

		FloatingText_Manager.ShowDamageText (ui, string.Format ("{0:#,###}", 1), FloatingText_Manager.Type_Default);
		if (lastHp <= 0) {
			// Hits after opening still return true but neither drop nor destroy again.
			if (!isDestroy) {
				isDestroy = true;
				HandleEffect ();
				DropItem ();
				DestroyBox ();
			}

			return true;
		}
		return false;
	}

	private void DropItem () {
		// The reward pool is three times the damage stat's upgrade cost.
		gainCost = Player_Manager.instance.statPoint_Manager.Damage.StatLevelUPCost () * 3;
		
		LogDataController.AddLogData ("TreasureBox" + "\t" + gainCost);

		StartCoroutine (DelayedEffect ());
	}

	private IEnumerator DelayedEffect () {
		yield return new WaitForSeconds (0.5f);
		GetItemCode ();
	}

	private void GetItemCode () {
		if (ItemCode.Equals (CodeBook_DropItem.GemStone)) {

		} else {
			// Each of the twenty pieces carries a twentieth of the pool. For example, an upgrade
			// cost of 5000 gives a pool of 15000, so 750 per piece, which picks CoinSilver. The
			// thresholds choose only the prefab; every branch drops 20 pieces.
			itemMoney = gainCost / 20;
			if (itemMoney >= 100000) {
				gainItemCode = CodeBook_DropItem.Money100000;
				dropItem_Amount = 20;
			} else if (itemMoney >= 10000) {
				gainItemCode = CodeBook_DropItem.Money10000;
				dropItem_Amount = 20;
			} else if (itemMoney >= 1000) {
				gainItemCode = CodeBook_DropItem.CoinGold;
				dropItem_Amount = 20;
			} else if (itemMoney < 1000 && itemMoney >= 100) {
				gainItemCode = CodeBook_DropItem.CoinSilver;
				dropItem_Amount = 20;
			} else {
				gainItemCode = CodeBook_DropItem.CoinBronze;
				dropItem_Amount = 20;
			}

			DropEffect (gainItemCode, dropItem_Amount, itemMoney);
		}
	}

	private void DropEffect (string drop_item, int amount, int money) {
		ItemPopFollow dropItem = null;
		// Pieces spawn 0.1 seconds apart, each given the same money value through SetGain and
		// placed 3 units above the box.
		StartCoroutine (DelayedDrop (dropItem, amount - 1, drop_item, amount, money));
	}

	private IEnumerator DelayedDrop (ItemPopFollow dropItem, int i, string drop_item, int amount, int money) {
		while (true) {
			// With the 20 pieces used here, the inner loop breaks on its last piece with i at
			// amount - 1, so the outer while ends after one pass.
			for (i = 0; i < amount; i++) {
				yield return new WaitForSeconds (0.1f);
				SFXManager.instance.PlayTreasurePop ();
				dropItem = JObject_Manager.instance.GetObject (drop_item).GetComponent<ItemPopFollow> ();
				dropItem.SetGain (0, 0, money, gainItemCode, 1);
				Vector3 pos = transform.position;
				pos.y += 3;
				dropItem.transform.position = pos;
				dropItem.gameObject.SetActive (true);
				// Spawned pieces are remembered so Reset can return any that are still out.
				dropItemList.Add (dropItem.gameObject);
				if (i == amount - 1)
					break;
			}

			if (i == amount - 1) {
				break;
			}
		}
	}

	/// <summary>
	/// Notifies the player manager, then disables the collider so no further hits land, hides the
	/// UI's first child and clears boxModel.
	/// </summary>
	private void DestroyBox () {
		Player_Manager.instance.NotifyDestroyBox (this);
		StartCoroutine (DelayedDestroy ());
		boxCollider.enabled = false;
		ui.transform.GetChild (0).gameObject.SetActive (false);
		boxModel = null;
	}

	private IEnumerator DelayedDestroy () {
		yield return new WaitForSeconds (3.5f);
		// Restores the hidden child before hiding the UI, so the UI is complete when the box is
		// enabled again.
		ui.transform.GetChild (0).gameObject.SetActive (true);
		ui.SetActive (false);
		this.gameObject.SetActive (false);
		JObject_Manager.instance.ReturnObject (boxModel);
	}

	private void HandleEffect () {
		animator.SetTrigger ("open");
	}

	public void UpdateObserver () {
		hp_Bar.UpdateSlider (hp.GetValue (), hp.GetMaxValue ());
	}

	/// <summary>
	/// Returns the box and any dropped pieces still out (not yet picked up) to the pool, and forgets
	/// the pieces.
	/// </summary>
	public void Reset () {
		hp.ResetValue ();
		JObject_Manager.instance.ReturnObject (boxModel);
		for (int i = 0; i < dropItemList.Count; i++) {
			if (dropItemList [i].activeSelf)
				JObject_Manager.instance.ReturnObject (dropItemList [i]);
		}
		dropItemList.Clear ();
	}

	/// <summary>
	/// Armor reduction has no effect on the box.
	/// </summary>
	public override void DecreaseArmor (int def) {
		return;
	}
}
