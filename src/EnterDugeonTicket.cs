/*
 * Lets the player step through floors 1 to maxFloor and pay a coin price that grows with the floor
 * to enter a boss mine. Each floor change goes to the phase manager and then to UpdateUI, which
 * sets the labels, whether the player can afford entry, and whether each arrow button is active.
 * The component attaches itself to the account manager as an observer in Start and detaches in
 * OnDestroy, so UpdateObserver re-runs UpdateUI. Buying takes the coins, installs a new BossMine
 * world and raises the "GoToPhaseDungeon" event.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnterDugeonTicket : MonoBehaviour, JObserver
{
	[Header("층 이동 버튼")]
	public Button beforeFloor;

	public Button nextFloor;

	[Header("구매비용")]
	public Text textPrice;

	[Header("레벨제한")]
	public int level_condition;

	public Text textFloor;

	public Button btnEnter;

	public Text btnBuyText;

	private int presentFloor;

	/// <summary>
	/// Price of one floor; the entry price is this times the chosen floor.
	/// </summary>
	private int priceCoin = 200000;

	private int maxFloor = 100;

	private void Awake()
	{
		beforeFloor.onClick.AddListener(ClickBeforeFloor);
		nextFloor.onClick.AddListener(ClickNextFloor);
	}

	private void Start()
	{
		// The floor and its limit go to the phase manager before the first UpdateUI, so both start
		// in agreement at floor 1.
		presentFloor = 1;
		World_Manager.instance.phase_Manager.SetPresentFloor(presentFloor);
		World_Manager.instance.phase_Manager.SetMaxFloor(maxFloor);
		btnEnter.onClick.AddListener(BuyItem);
		textPrice.text = GetThousandCommaText(GetEnterPrice());
		Player_Manager.instance.account_Manager.AttachObserver(this);
		UpdateUI();
	}

	private int GetEnterPrice()
	{
		// Floor 3 costs 200000 * 3 = 600000, and floor 100 costs 20,000,000, which still fits in
		// an int.
		return priceCoin * presentFloor;
	}

	private void OnDestroy()
	{
		Player_Manager.instance.account_Manager.DettachObserver(this);
	}

	public int GetPresentFloor()
	{
		return presentFloor;
	}

	public void UpdateUI()
	{
		textFloor.text = "지하 " + presentFloor.ToString() + "층";
		textPrice.text = GetThousandCommaText(GetEnterPrice());
		btnBuyText.text = UIText.GetIsEnoughtMoney(GetEnterPrice());
		// The enter button works only while the balance covers the price of the floor now chosen.
		if (!Player_Manager.instance.account_Manager.IsEnoughMoney(GetEnterPrice()))
		{
			btnEnter.interactable = false;
		}
		else
		{
			btnEnter.interactable = true;
		}
		UpdateBeforeButton();
		UpdateNextButton();
	}

	private void UpdateBeforeButton()
	{
		if (presentFloor > 1)
		{
			beforeFloor.interactable = true;
		}
		else
		{
			beforeFloor.interactable = false;
		}
	}

	private void UpdateNextButton()
	{
		if (presentFloor < maxFloor)
		{
			nextFloor.interactable = true;
		}
		else
		{
			nextFloor.interactable = false;
		}
	}

	private void ClickBeforeFloor()
	{
		// This guard matches UpdateBeforeButton, so the floor never goes below 1 even if the click
		// arrives while the button is active.
		if (presentFloor > 1)
		{
			presentFloor--;
			World_Manager.instance.phase_Manager.SetPresentFloor(presentFloor);
			UpdateUI();
		}
	}

	private void ClickNextFloor()
	{
		if (presentFloor < maxFloor)
		{
			nextFloor.interactable = true;
			presentFloor++;
			World_Manager.instance.phase_Manager.SetPresentFloor(presentFloor);
			UpdateUI();
		}
		else
		{
			nextFloor.interactable = false;
		}
	}

	private void BuyItem()
	{
		Account_Manager account_Manager = Player_Manager.instance.account_Manager;
		SFXManager.instance.PlayUIClicked();
		// The balance is checked again at click time and nothing happens if it falls short. When
		// it is enough, the menu is closed, the coins are taken, and the world data is set before
		// the phase event is raised.
		if (account_Manager.IsEnoughMoney(GetEnterPrice()))
		{
			TownController.instance.CloseChooseMine();
			account_Manager.UseMoney(GetEnterPrice());
			World_Manager.instance.worldGenerator.SetWorldData(new BossMine());
			JEventHandler.HandleEvent("GoToPhaseDungeon");
		}
	}

	public void UpdateObserver()
	{
		UpdateUI();
	}

	public string GetThousandCommaText(int data)
	{
		// The "#,###" format groups digits, so 600000 becomes "600,000" with the current culture's
		// separator. A zero would print as an empty string, but floors from 1 up never produce
		// one.
		return $"{data:#,###}";
	}
}
