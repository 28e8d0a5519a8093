/*
 * Drives the shop's tabs and its purchases of blades, boosts, goods and mine tickets with coins,
 * diamonds or soul stones. OpenShop sets all three balances and removes the named items from the
 * owned list before opening the shop, so each test starts with known balances and ownership. Slots
 * show the state as of opening, so a test calls OpenShop again after changing ownership or stats.
 * Prices are read from how the balances change.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Game")]
public class ShopTests
{
    static Account_Manager Account => Player_Manager.instance.account_Manager;

    /// <summary>Sets the balances, makes the items not owned, and opens the shop.</summary>
    static void OpenShop(long money, int diamond, long soulStone, params string[] notOwned)
    {
        foreach (string code in notOwned)
            Player_Manager.instance.GetBladeItemList().RemoveAll(i => i.ItemCode == code);
        Account.SetMoney(money);
        Account.SetDiamond(diamond);
        Account.SetSoulStone(soulStone);
        JEventHandler.HandleEvent("GoToShop");
        // The wait lets the shop scene load before its buttons are clicked.
        Play.Run("wait 0.5");
    }

    [Fact]
    public void EachTabShowsItsPanelOnly()
    {
        OpenShop(0, 0, 0);
        Play.Run("click btn_Diamond");
        // GameObject.Find only returns active objects, so a null means that tab's panel is hidden.
        Assert.NotNull(GameObject.Find("panel_Diamond"));
        Assert.Null(GameObject.Find("panel_Coin"));
        Play.Run("click btn_ItemBox");
        Assert.NotNull(GameObject.Find("panel_Box"));
        Assert.Null(GameObject.Find("panel_Diamond"));
    }

    [Fact]
    public void BladeIsBoughtOnceAndRaisesDamageRate()
    {
        OpenShop(15000, 0, 0, "SteelBlade");
        int level = Player_Manager.instance.statPoint_Manager.DamageRate.Value;
        string screen = Play.Run("click Slot_SteelBlade.btnBuy", "screen");
        // 15,000 minus the 10,000 price leaves 5,000.
        Assert.Contains("TextMoney: 5,000", screen);
        Assert.Contains("Slot_SteelBlade.textEquiped: 보유중", screen);
        Assert.True(Player_Manager.instance.IsContainBlade("SteelBlade"));
        // Owning the blade raises DamageRate by exactly one.
        Assert.Equal(level + 1, Player_Manager.instance.statPoint_Manager.DamageRate.Value);
        Assert.Contains("no active object Slot_SteelBlade.btnBuy", Play.Run("click Slot_SteelBlade.btnBuy"));
        // Owned when the shop opens again: no buy button, the owned label.
        OpenShop(15000, 0, 0);
        // Reopened with the blade still owned, the slot has no active buy button.
        Assert.Null(GameObject.Find("Slot_SteelBlade.btnBuy"));
        Assert.Contains("Slot_SteelBlade.textEquiped: 보유중", Play.Run("screen"));
    }

    [Fact]
    public void ShortBalanceInAnyCurrencyBuysAndSpendsNothing()
    {
        // Coins enough for the platinum boost, soul stones short; diamonds short for the dia blade.
        OpenShop(2000000, 5, 99, "PlatinumBoost", "DiaBlade");
        int boost = Player_Manager.instance.statPoint_Manager.Boost.Value;
        // Both clicks must fail: the boost for want of soul stones, the blade for want of
        // diamonds.
        Play.Run("click Slot_PlatinumBoost.btnBuy", "click Slot_DiaBlade.btnBuy");
        Assert.False(Player_Manager.instance.IsContainBlade("PlatinumBoost"));
        Assert.False(Player_Manager.instance.IsContainBlade("DiaBlade"));
        Assert.Equal(2000000, Account.GetMoney());
        Assert.Equal(5, Account.GetDiamond());
        Assert.Equal(99, Account.GetSoulStone());
        Assert.Equal(boost, Player_Manager.instance.statPoint_Manager.Boost.Value);
        // With the soul stones, the same click buys it.
        Account.AddSoulStone(1);
        // 99 + 1 = 100 soul stones, all spent, so the boost costs 100 soul stones and adds 4 to
        // Boost.
        Assert.Contains("TextSoulStone: 0", Play.Run("click Slot_PlatinumBoost.btnBuy", "screen"));
        Assert.Equal(boost + 4, Player_Manager.instance.statPoint_Manager.Boost.Value);
    }

    [Fact]
    public void GoodsCanBeBoughtAgainAndAgain()
    {
        OpenShop(2500000, 0, 0);
        // Three clicks, but only two purchases succeed: at 1,000,000 coins for 10 diamonds each,
        // 2,500,000 falls to 500,000, and the third click is refused.
        string screen = Play.Run("click btn_Diamond", "click Slot_GoodsDiamond.btnBuy", "click Slot_GoodsDiamond.btnBuy",
            "click Slot_GoodsDiamond.btnBuy", "screen");
        Assert.Contains("TextMoney: 500,000", screen);
        Assert.Contains("TextDiamond: 20", screen);
        screen = Play.Run("click btn_SoulStone", "click Slot_GoodsSoulStone.btnBuy", "screen");
        // 10 diamonds buy 100 soul stones, leaving 10 of the 20 diamonds.
        Assert.Contains("TextDiamond: 10", screen);
        Assert.Contains("TextSoulStone: 100", screen);
    }

    [Fact]
    public void MineTicketFollowsTheBalanceAndUnlocksTheFloorChoice()
    {
        OpenShop(1000, 0, 0, "GoldMineTicket", "JewerlyMineTicket");
        // When the balance is short, the price is wrapped in a red color tag; with 3,500,000 it
        // shows plain.
        Assert.Contains("Slot_GoldMineTicket.btnBuyText: <color=#CC4C4C>3,000,000</color>", Play.Run("screen"));
        Account.SetMoney(3500000);
        Assert.Contains("Slot_GoldMineTicket.btnBuyText: 3,000,000", Play.Run("screen"));
        // 3,500,000 minus the 3,000,000 ticket leaves 500,000.
        Assert.Contains("TextMoney: 500,000", Play.Run("click Slot_GoldMineTicket.btnBuy", "screen"));
        Assert.True(Player_Manager.instance.IsContainBlade("GoldMineTicket"));
        Play.ToTown();
        Play.Run("click btnOpen_ChooseMine", "wait 0.1");
        Assert.True(GameObject.Find("Gold_nextFloor").GetComponent<Button>().interactable);
        // Only the gold floor unlocks, because the jewel ticket was removed at the start.
        Assert.False(GameObject.Find("Jewerly_nextFloor").GetComponent<Button>().interactable);
        Play.Run("click btnClose_ChooseMine");
    }

    [Fact]
    public void OwnedTicketEntersItsMineFromTheLevelItAsks()
    {
        // A damage level of 9 is one short of what the ticket's mine asks.
        Player_Manager.instance.statPoint_Manager.Damage.Value = 9;
        OpenShop(0, 0, 0, "GoldMineTicket");
        // Without the ticket, the enter button is disabled.
        Assert.Contains("(Slot_GoldMineTicket.btnEnter is not interactable)", Play.Run("click Slot_GoldMineTicket.btnEnter"));
        Player_Manager.instance.AddBladeItem(new GoldMineTicket());
        OpenShop(0, 0, 0);
        // With the ticket but damage 9, the click only changes the button's label.
        Assert.Contains("Slot_GoldMineTicket.btnEnterText: 입장불가", Play.Run("click Slot_GoldMineTicket.btnEnter", "screen"));
        Player_Manager.instance.statPoint_Manager.Damage.Value = 10;
        OpenShop(0, 0, 0);
        // At damage 10, the same button enters the gold mine's first floor.
        Assert.Contains("text_Floor: 황금 광산 지하 1층", Play.Run("click Slot_GoldMineTicket.btnEnter", "wait 0.5", "screen"));
        // Damage is put back to 0 because stats are shared with later tests.
        Player_Manager.instance.statPoint_Manager.Damage.Value = 0;
    }
}
