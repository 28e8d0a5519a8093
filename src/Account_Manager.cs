/*
 * Keeps four currency balances, each with a bound UI Text, plus a list of observers. Money, gem
 * stones and soul stones refresh their text and notify every attached observer whenever they
 * change. Diamonds refresh only their text and notify no one, and SetDiamond does neither. The Use
 * methods spend only when the balance covers the amount and report whether they did. The Add
 * methods apply any amount without a check.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class Account_Manager
{
    private long money;
    private long gemStone;
    private long soulStone;
    private int diamond;

    Text txt_Money;
    Text txt_GemStone;
    Text txt_SoulStone;
    Text txt_Diamond;

    /// <summary>
    /// Observers are notified synchronously in attach order. List allows the same observer to be
    /// added twice, and it is then called twice.
    /// </summary>
    private List<JObserver> observers = new List<JObserver>();

    public void SetMoney(long money)
    {
        this.money = money;
        // Observers are notified before the text here; the other balance changes update the text
        // first.
        NotifyObservers();
        UpdateMoney();
    }

    public long GetMoney()
    {
        return money;
    }

    public bool IsEnoughMoney(long money)
    {
        if (this.money >= money)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Takes an int although the balance is long. A zero amount succeeds without the cash sound.
    /// </summary>
    public bool UseMoney(int money)
    {
        if (this.money >= money)
        {
            this.money -= money;
            UpdateMoney();
            NotifyObservers();
            if (money != 0)
                SFXManager.instance.PlayCash();
            return true;
        }

        return false;
    }

    public void AddMoney(int money)
    {
        this.money += money;
        UpdateMoney();
        NotifyObservers();
    }

    public void SetGemStone(long gemStone)
    {
        this.gemStone = gemStone;
        UpdateGemStone();
        NotifyObservers();
    }

    public long GetGemStone()
    {
        return gemStone;
    }

    public bool IsEnoughGemStone(long gemStone)
    {
        if (this.gemStone >= gemStone)
        {
            return true;
        }

        return false;
    }

    public bool UseGemStone(int gemStone)
    {
        if (this.gemStone >= gemStone)
        {
            this.gemStone -= gemStone;
            UpdateGemStone();
            NotifyObservers();
            if (gemStone != 0)
                SFXManager.instance.PlayCash();
            return true;
        }

        return false;
    }

    public void AddGemStone(int gemStone)
    {
        this.gemStone += gemStone;
        UpdateGemStone();
        NotifyObservers();
    }

    public void SetSoulStone(long soulStone)
    {
        this.soulStone = soulStone;
        UpdateSoulStone();
        NotifyObservers();
    }

    public long GetSoulStone()
    {
        return soulStone;
    }

    public bool IsEnoughSoulStone(long soulStone)
    {
        if (this.soulStone >= soulStone)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Unlike money and gem stones, spending soul stones plays no sound.
    /// </summary>
    public bool UseSoulStone(int soulStone)
    {
        if (this.soulStone >= soulStone)
        {
            this.soulStone -= soulStone;
            UpdateSoulStone();
            NotifyObservers();
            return true;
        }

        return false;
    }

    public void AddSoulStone(int soulStone)
    {
        this.soulStone += soulStone;
        UpdateSoulStone();
        NotifyObservers();
    }

    public void SetDiamond(int diamond)
    {
        // Only the field changes here. The diamond text keeps its old value until UseDiamond,
        // AddDiamond or SetTextDiamond runs UpdateDiamond.
        this.diamond = diamond;
    }

    public int GetDiamond()
    {
        return diamond;
    }

    public bool IsEnoughDiamond(int diamond)
    {
        if (this.diamond >= diamond)
        {
            return true;
        }

        return false;
    }

    public bool UseDiamond(int diamond)
    {
        if (this.diamond >= diamond)
        {
            this.diamond -= diamond;
            UpdateDiamond();
            return true;
        }

        return false;
    }

    public void AddDiamond(int diamond)
    {
        this.diamond += diamond;
        UpdateDiamond();
    }

    /// <summary>
    /// Binding a Text writes the current balance to it right away.
    /// </summary>
    public void SetTextMoney(Text text)
    {
        txt_Money = text;
        UpdateMoney();
    }

    private void UpdateMoney()
    {
        if (txt_Money == null)
        {
            return;
        }

        // The #,### pattern renders zero as an empty string, so "0" is written explicitly. 1234567
        // shows as 1,234,567 under a culture that uses comma separators.
        if (money == 0)
        {
            txt_Money.text = "0";
        }

        else
        {
            txt_Money.text = string.Format("{0:#,###}", money);
        }

    }

    public void SetTextGemStone(Text text)
    {
        txt_GemStone = text;
        UpdateGemStone();
    }

    private void UpdateGemStone()
    {
        if (txt_GemStone == null)
        {
            return;
        }

        if (gemStone == 0)
        {
            txt_GemStone.text = "0";
        }

        else
        {
            txt_GemStone.text = string.Format("{0:#,###}", gemStone);
        }
    }

    public void SetTextSoulStone(Text text)
    {
        txt_SoulStone = text;
        UpdateSoulStone();
    }

    private void UpdateSoulStone()
    {
        if (txt_SoulStone == null)
        {
            return;
        }

        if (soulStone == 0)
        {
            txt_SoulStone.text = "0";
        }

        else
        {
            txt_SoulStone.text = string.Format("{0:#,###}", soulStone);
        }
    }

    public void SetTextDiamond(Text text)
    {
        txt_Diamond = text;
        UpdateDiamond();
    }

    private void UpdateDiamond()
    {
        if (txt_Diamond == null)
        {
            return;
        }

        if (diamond == 0)
        {
            txt_Diamond.text = "0";
        }

        else
        {
            txt_Diamond.text = string.Format("{0:#,###}", diamond);
        }
    }

    public void AttachObserver(JObserver observer)
    {
        observers.Add(observer);
    }

    public void DettachObserver(JObserver observer)
    {
        // List.Remove drops only the first match, so an observer attached twice stays attached
        // once.
        observers.Remove(observer);
    }

    private void NotifyObservers()
    {
        for (int i = 0; i < observers.Count; i++)
        {
            // Each UpdateObserver runs on the caller's stack, inside whichever Set, Use or Add
            // call triggered it.
            observers[i].UpdateObserver();
        }
    }
}
