/*
 * Sells a one-time ticket for coins and then drives an enter button. Start registers the slot as
 * an observer of the account manager and OnDestroy removes it, so each notification calls
 * UpdateObserver. UpdateObserver redraws the price colour, the level tag, and the enter button's
 * state and label.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Slot_GoldMineTicket : MonoBehaviour, JObserver
{
    [Header("구매비용")]
    public int priceCoin;
    [Header("레벨제한")]
    public int level_condition;
    [Header("구매버튼")]
    public Button btnBuy;
    public Text btnBuyText;
    public Button btnEnter;
    public Text btnEnterText;
    public Text textTag;
    [Header("획득 아이템")]
    public string itemCode = "GoldMineTicket";

    public void Start()
    {
        // The buy listener is wired only while the ticket is not held; once the ticket is held,
        // UpdateText hides the buy button.
        if(!Player_Manager.instance.IsContainBlade(itemCode))
        {
            btnBuy.onClick.AddListener(BuyItem);
        }
        UpdateText();
        Player_Manager.instance.account_Manager.AttachObserver(this);        
    }
    private void OnDestroy() {
                Player_Manager.instance.account_Manager.DettachObserver(this);
    }
   
    void UpdateText()
    {
        
        if(Player_Manager.instance.account_Manager.IsEnoughMoney(priceCoin))
        {
            btnBuyText.text = GetThousandCommaText(priceCoin);
        }
        else
        {
            btnBuyText.text = "<color=#CC4C4C>" + GetThousandCommaText(priceCoin) + "</color>";
        }

        // The tag shows while Damage.Value is below level_condition. For example, with
        // level_condition 10, a value of 9 shows the tag and 10 hides it; the same test sets the
        // enter button to "입장불가" (cannot enter) or "입장하기" (enter).
        if(Player_Manager.instance.statPoint_Manager.Damage.Value < level_condition)
        {
            textTag.gameObject.SetActive(true);
        }
        else
            textTag.gameObject.SetActive(false);
        if(Player_Manager.instance.IsContainBlade(itemCode))
        {
            btnBuy.gameObject.SetActive(false);
            if(Player_Manager.instance.statPoint_Manager.Damage.Value < level_condition)
            {
                btnEnter.interactable = false;
                btnEnterText.text = "입장불가";
            }
            else
            {
                SFXManager.instance.PlayUIClicked();
                btnEnter.interactable = true;
                btnEnterText.text = "입장하기";
            }
        }
    }
    void BuyItem()
    {
        Account_Manager account_Manager = Player_Manager.instance.account_Manager;
        SFXManager.instance.PlayUIClicked();
        if(!account_Manager.IsEnoughMoney(priceCoin))
            {
                
                return;
            }
            account_Manager.UseMoney(priceCoin);

            

            Player_Manager.instance.AddBladeItem(new GoldMineTicket());

            UpdateText();
    }

    /// <summary>
    /// Unity's overloaded == also treats a destroyed textTag as null, so a notification that
    /// arrives after teardown skips the redraw.
    /// </summary>
    public void UpdateObserver()
    {
        if(this.textTag == null)
        {
            return;
        }
        UpdateText();
    }

    /// <summary>
    /// The custom format groups thousands, so 12345 becomes "12,345". A value of 0 becomes an empty
    /// string, because # never forces a digit.
    /// </summary>
    public string GetThousandCommaText(int data)
	{
		return string.Format("{0:#,###}", data);
	}
}
