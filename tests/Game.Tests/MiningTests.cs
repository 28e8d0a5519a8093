/*
 * Exercises the mine: entering floors from the town's mine chooser, dashing, breaking ores and
 * boxes, collecting their drops, the result screen, phase mode and pool reuse. Most tests start
 * with EnterMine, which returns to the town, stops the player and clicks through the chooser by
 * button name. They then assert on the shared game state and on the text that the "screen" command
 * prints. HitUntilBroken drives the player onto a live target until its hp runs out. AllDistinct
 * rents pooled objects and gives them back. Because every test shares one game, several tests put
 * stats or floors back before they end.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Joins the shared "Game" fixture, so the game boots once and the tests in this class run one
/// after another.
/// </summary>
[Collection("Game")]
public class MiningTests
{
    /// <summary>From the town into the normal mine's first floor, in the given mode (normal by default).</summary>
    static string EnterMine(string mode = "BtnNomal")
    {
        // Going to the town first means the chooser buttons exist, whatever scene the previous
        // test left behind.
        Play.ToTown();
        // No solver or drag here: a knock-back from an earlier test would keep the player moving.
        Player_Manager.instance.GetComponent<Rigidbody>().velocity = Vector3.zero;
        // The chooser has to be open and given 0.1 s before the mode button is clicked. The 0.5 s
        // wait after closing lets the mine load, and the final "screen" returns its text so
        // callers can check the floor or phase labels.
        return Play.Run("click btnOpen_ChooseMine", "wait 0.1", "click " + mode, "click BtnSetIronMine", "click btnClose_ChooseMine", "wait 0.5", "screen");
    }

    /// <summary>The blade runs into the object again and again until it breaks (as goto does).</summary>
    static void HitUntilBroken(OnHitable target, JResource_Layer hp)
    {
        // Stops as soon as hp is 0 or below, and after 300 rounds at most, so a target that never
        // breaks cannot hang the test.
        for (int i = 0; i < 300 && hp.GetValue() > 0; i++)
        {
            // Moving away to the floor's bottom first makes the jump onto the target in the next
            // line a fresh contact each round.
            Play.Run("goto Bottom");
            Player_Manager.instance.transform.position = target.transform.position;
            // The short wait lets the game register the contact before hp is checked again.
            Play.Run("wait 0.02");
        }
    }

    /// <summary>
    /// Rents count objects under the pool key and reports whether all of them are different
    /// objects. If one object had been put back in the pool twice, it could come out twice: 30
    /// rentals would then give only 29 distinct objects.
    /// </summary>
    static bool AllDistinct(string key, int count)
    {
        var rented = new List<GameObject>();
        for (int i = 0; i < count; i++) rented.Add(JObject_Manager.instance.GetObject(key));
        bool distinct = rented.Distinct().Count() == count;
        // Everything rented is handed back, so the check leaves the pool as it found it.
        rented.ForEach(JObject_Manager.instance.ReturnObject);
        return distinct;
    }

    [Fact]
    public void DashButtonPushesThePlayerFartherWithAHigherBoost()
    {
        // Re-enters the mine on each call, so both dashes start from the same spawn with a still
        // player.
        float Dash(int boost)
        {
            EnterMine();
            Player_Manager.instance.statPoint_Manager.Boost.Value = boost;
            Vector3 from = Player_Manager.instance.transform.position;
            Play.Run("click Btn_Dash", "wait 0.5");
            return Vector3.Distance(from, Player_Manager.instance.transform.position);
        }
        float plain = Dash(0);
        Assert.True(plain > 0);
        Assert.True(Dash(10) > plain);
        // Boost is shared game state, so it is put back to 0 for later tests.
        Player_Manager.instance.statPoint_Manager.Boost.Value = 0;
    }

    [Fact]
    public void MineSlotStepsTheFloorChargesTheFeeAndEnters()
    {
        // Entering once through EnterMine leaves the chooser on normal mode and the iron mine
        // before the slot's own buttons are used.
        EnterMine();
        Play.ToTown();
        Player_Manager.instance.account_Manager.SetMoney(1000);
        // Nomal_nextFloor moves the normal slot one floor deeper before entering.
        Play.Run("click btnOpen_ChooseMine", "wait 0.1", "click BtnNomal", "click Nomal_nextFloor");
        string screen = Play.Run("click Nomal_btnEnter", "wait 0.5", "screen");
        // Entering at 1000 money leaves 500, so entering this floor cost 500.
        Assert.Equal(500, Player_Manager.instance.account_Manager.GetMoney());
        Assert.Equal("Mine", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Contains("text_Floor: 일반 광산 지하 2층", screen);
        Play.Run("click Btn_FloorUP");  // leaves the slot's own floor where the next test wants it
        Play.ToTown();
    }

    [Fact]
    public void GoldMineIsLockedUntilItsTicketIsBought()
    {
        EnterMine();
        Play.ToTown();
        // The ticket's full price: after buying it, the balance is asserted to be exactly 0.
        Player_Manager.instance.account_Manager.SetMoney(3000000);
        Play.Run("click btnOpen_ChooseMine", "wait 0.1");
        var next = GameObject.Find("Gold_nextFloor").GetComponent<Button>();
        // An earlier test may already have bought the ticket, so the locked state and the purchase
        // are checked only when it is missing. Either way, the floor button must end up
        // interactable.
        if (!Player_Manager.instance.IsContainBlade("GoldMineTicket"))
        {
            Assert.False(next.interactable);
            Play.Run("click Gold_btnBuyTicket");
            Assert.Equal(0, Player_Manager.instance.account_Manager.GetMoney());
        }
        Assert.True(next.interactable);
        long money = Player_Manager.instance.account_Manager.GetMoney();
        // Once the ticket is owned, its buy button is inactive, so the click finds nothing and no
        // money moves.
        Assert.Contains("(no active object Gold_btnBuyTicket)", Play.Run("click Gold_btnBuyTicket"));
        Assert.Equal(money, Player_Manager.instance.account_Manager.GetMoney());
        Assert.Contains("text_Floor: 황금 광산 지하 1층", Play.Run("click Gold_btnEnter", "wait 0.5", "screen"));
    }

    [Fact]
    public void TownEntersTheJewelMineOnlyWithItsTicket()
    {
        // Removing the ticket before loading the town makes the jewel-mine button start out not
        // interactable.
        Player_Manager.instance.GetBladeItemList().RemoveAll(i => i.ItemCode == "JewerlyMineTicket");
        Play.ToTown();
        Assert.Contains("(BtnJewerlyMineController is not interactable)", Play.Run("click BtnJewerlyMineController"));
        Assert.Null(GameObject.Find("BtnSetGoldMine"));
        Player_Manager.instance.AddBladeItem(new JewerlyMineTicket());
        // The town is reloaded because the added ticket only shows once the town rebuilds its
        // buttons.
        Play.ToTown();
        Assert.Contains("text_Floor: 보석 광산 지하 1층", Play.Run("click BtnJewerlyMineController", "wait 0.5", "screen"));
    }

    [Fact]
    public void FloorHasTwentyFiveAreasWithThePortalOnACorner()
    {
        EnterMine();
        Transform map = GameObject.Find("World_Map").transform;
        // 25 areas form a 5-by-5 grid, whose corner children are indices 0, 4, 20 and 24.
        Assert.Equal(25, map.childCount);
        Transform potal = GameObject.Find("Potal").transform;
        Assert.Contains(map.Cast<Transform>().ToList().IndexOf(potal.parent), new[] { 0, 4, 20, 24 });
        // The centre area filled its slots with ores as the player stood in it.
        Assert.Equal(4, Object.FindObjectsOfType<Ore>().Count(o => o.gameObject.activeInHierarchy));

        // The portal's area fetches one ore or box a slot, none left unplaced.
        AreaActivatorPotal area = potal.parent.GetComponent<AreaActivatorPotal>();
        // Two extra boxes make the portal area place more objects than its plain slots.
        area.PlusBoxCount();
        area.PlusBoxCount();
        Transform rented = GameObject.Find("RentalList").transform;
        // Counts the inactive hitable objects under RentalList before the player enters the portal
        // area. The same count afterwards means the area left none of its fetched objects
        // unplaced.
        int idle = rented.Cast<Transform>().Count(t => !t.gameObject.activeSelf && t.GetComponent<OnHitable>() != null);
        // Puts the player inside the portal's area, 6 units along x and z from its origin, so the
        // area activates during the wait.
        Player_Manager.instance.transform.position = potal.parent.position + new Vector3(6, 0, 6);
        Play.Run("wait 0.1");
        Assert.Equal(idle, rented.Cast<Transform>().Count(t => !t.gameObject.activeSelf && t.GetComponent<OnHitable>() != null));
    }

    [Fact]
    public void BrokenOreDropsACoinThatPaysOnPickup()
    {
        EnterMine();
        long money = Player_Manager.instance.account_Manager.GetMoney();
        int before = World_Manager.instance.result_Manager.GainMoney;
        var ore = GameObject.Find("OreTypeSmall").GetComponent<Ore>();
        HitUntilBroken(ore, ore.hp);
        // Walking onto the broken ore's spot and waiting 1.5 s lets the dropped coin reach the
        // player.
        string screen = Play.Run("goto " + ore.name, "wait 1.5", "screen");
        int gain = World_Manager.instance.result_Manager.GainMoney - before;
        Assert.True(gain > 0);
        // The account rises by exactly the amount the result counter gained, so the coin pays
        // once, on pickup.
        Assert.Equal(money + gain, Player_Manager.instance.account_Manager.GetMoney());
        Assert.Contains("text_Money: +" + gain, screen);
    }

    [Fact]
    public void GemOreDropsGemStonesAndBoxOpensIntoCoins()
    {
        EnterMine();
        WorldGenerator world = World_Manager.instance.worldGenerator;
        var ore = world.GetOre(CodeBook_OreName.Ore_Low_Iron_S).GetComponent<Ore>();
        // Lifted to y 50 and switched on, the fetched ore stands apart from the floor's own ores.
        ore.transform.position = new Vector3(0, 50, 0);
        ore.gameObject.SetActive(true);
        HitUntilBroken(ore, ore.hp);
        Assert.Contains("text_Gem: +1", Play.Run("goto Bottom", "wait 2.2", "screen"));
        Assert.Equal(1, World_Manager.instance.result_Manager.GainGemStone);

        var box = world.GetBox().GetComponent<TreasureBox>();
        // The box goes higher still, at y 80, so its coins are not confused with the gem ore's
        // drops.
        box.transform.position = new Vector3(0, 80, 0);
        box.gameObject.SetActive(true);
        HitUntilBroken(box, box.hp);
        int before = World_Manager.instance.result_Manager.GainMoney;
        // Six seconds cover the box's open animation and the coins it releases.
        Play.Run("wait 6");
        Assert.Contains("open", box.animator.triggers);
        Assert.True(World_Manager.instance.result_Manager.GainMoney >= before + 20);
        Assert.False(box.gameObject.activeSelf);
    }

    [Fact]
    public void FloorUpAndThePortalGoToTheNextFloor()
    {
        EnterMine();
        // Btn_FloorUP moves one floor deeper, and the floor label changes to match.
        Assert.Contains("text_Floor: 일반 광산 지하 2층", Play.Run("click Btn_FloorUP", "wait 0.1", "screen"));
        Assert.Contains("text_Floor: 일반 광산 지하 3층", Play.Run("goto Potal", "wait 0.1", "screen"));
        // After the portal, the player is back at the world origin.
        Assert.Equal(Vector3.zero, Player_Manager.instance.transform.position);
    }

    [Fact]
    public void DieShowsTheResultAndTheButtonsDoubleAndClose()
    {
        EnterMine();
        var ore = GameObject.Find("OreTypeSmall").GetComponent<Ore>();
        HitUntilBroken(ore, ore.hp);
        // Breaks an ore and collects its coin first, so the result screen has non-zero money to
        // show and double.
        string screen = Play.Run("goto " + ore.name, "wait 2", "click Die", "wait 0.6", "screen");
        int gain = World_Manager.instance.result_Manager.GainMoney;
        Assert.Contains("time: 플레이타임  0 : ", screen);
        Assert.Contains("money: " + gain, screen);
        Assert.Contains("gemStone: " + World_Manager.instance.result_Manager.GainGemStone, screen);
        Assert.Contains("text_Double: 보상받을 광고가없습니다", screen);
        Assert.DoesNotContain("text_Floor", screen);

        long money = Player_Manager.instance.account_Manager.GetMoney();
        // With no reward ad, btn_Double stays disabled. TestDouble doubles instead: the result
        // shows 2 × gain, but the account rises only by one more gain, because the first gain was
        // paid at pickup. With a gain of 10, the screen shows 20 and the money rises by 10.
        Assert.Contains("(btn_Double is not interactable)", Play.Run("click btn_Double"));
        Assert.Contains("money: " + 2 * gain, Play.Run("click TestDouble", "wait 1.1", "screen"));
        Assert.Equal(money + gain, Player_Manager.instance.account_Manager.GetMoney());

        Assert.Contains("TextMoney: ", Play.Run("click CloseResult", "wait 1.2", "screen"));
        // Closing the result returns to the town and resets the run's money counter.
        Assert.Equal(0, World_Manager.instance.result_Manager.GainMoney);
    }

    [Fact]
    public void PhaseModeTicksAndDrainsManaUntilGameOver()
    {
        // With the refill stat at 0, the mana drop measured below comes from the phase drain.
        Player_Manager.instance.statPoint_Manager.ManaRefill.Value = 0;
        string screen = EnterMine("BtnPhase");
        Assert.Contains("Text_Phase: 페이즈 1", screen);
        Ability_Manager ability = Player_Manager.instance.ability_Manager;
        float mana = ability.GetMana();
        // The phase timer counts down: 1.05 s in, it reads 0:29.
        Assert.Contains("Text_PhaseTime: 0:29", Play.Run("wait 1.05", "screen"));
        // Phase 1 drains 1 mana a second.
        Assert.InRange(mana - ability.GetMana(), 1f, 1.1f);
        Play.Run("click Die", "wait 0.2");
        mana = ability.GetMana();
        Play.Run("wait 1");
        // After Die, mana no longer changes.
        Assert.Equal(mana, ability.GetMana());
        // Leaves the chooser on normal mode for tests that enter without picking a mode.
        Play.Run("click CloseResult", "wait 1.2", "click btnOpen_ChooseMine", "wait 0.1", "click BtnNomal");
    }

    [Fact]
    public void PickedUpDropsAndThePortalAreNotReturnedTwiceToThePool()
    {
        EnterMine();
        var ore = GameObject.Find("OreTypeSmall").GetComponent<Ore>();
        HitUntilBroken(ore, ore.hp);
        // A coin is picked up and the floor then changes, which clears the floor's objects. 30
        // distinct coins show the picked-up coin went back to the pool only once.
        Play.Run("goto " + ore.name, "wait 1.2", "click Btn_FloorUP");
        Assert.True(AllDistinct(CodeBook_DropItem.CoinBronze, 30));

        // Up to the last floor, which has no portal, and on.
        for (int i = 0; i < 16; i++) Play.Run("click Btn_FloorUP");
        Assert.Null(GameObject.Find("Potal"));
        // The portal area, removed on the way through the floors, must also sit in its pool only
        // once.
        Assert.True(AllDistinct(CodeBook_Area.AreaPotal, 10));
    }
}
