/*
 * Plays the dungeon from the town: the floor picker's price and payment, the free boss entry with
 * its timer and music, ore zones whose hp and drops scale with the floor, and the golem's state
 * machine as animation events, contact and hits drive it. The helpers reach a floor by clicking
 * the picker, enter through the boss button, zero the player's velocity, and fix mana so that a
 * loss can be read exactly. Every test that raises the player's Damage stat sets it back to 0 at
 * the end, because the managers stay alive from one test to the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class DungeonTests
{
    /// <summary>The town with the mine list open and the dungeon floor picker at floor.</summary>
    static void Ticket(int floor)
    {
        Play.ToTown();
        // The short wait gives the mine list time to open before the first EnterDugeonTicket is
        // looked up. The picker is then stepped one click at a time, down or up, until
        // GetPresentFloor equals the requested floor.
        Play.Run("click btnOpen_ChooseMine", "wait 0.1");
        var ticket = Object.FindObjectsOfType<EnterDugeonTicket>()[0];
        while (ticket.GetPresentFloor() > floor) Play.Run("click btnDungeonBefore");
        while (ticket.GetPresentFloor() < floor) Play.Run("click btnDungeonNext");
    }

    /// <summary>
    /// Enters the dungeon at floor with the free boss button, the player at rest; returns the golem.
    /// </summary>
    static GolemController Enter(int floor)
    {
        Ticket(floor);
        // Half a second is given for the dungeon scene load to finish. The player's velocity is
        // then cleared, so every test starts with the player at rest next to a golem that has just
        // been placed.
        Play.Run("click BtnBoss", "wait 0.5");
        Stop();
        return Object.FindObjectsOfType<GolemController>()[0];
    }

    /// <summary>Nothing slows the player down here: a knock-back's speed is taken off again.</summary>
    static void Stop()
    {
        Player_Manager.instance.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    static Account_Manager Account => Player_Manager.instance.account_Manager;

    /// <summary>Full mana that does not refill, so a loss shows whole.</summary>
    static float FullMana()
    {
        // With the refill stat and useMana both at 0, ResetMana gives full mana that nothing tops
        // up again. A later reading then differs from the returned value only by what a hit took.
        Player_Manager.instance.statPoint_Manager.ManaRefill.Value = 0;
        EnergyRefiller.useMana = 0;
        Player_Manager.instance.ability_Manager.ResetMana();
        return Player_Manager.instance.ability_Manager.GetMana();
    }

    [Fact]
    public void TicketPricesTheFloorShowsShortMoneyInRedAndPays()
    {
        Account.SetMoney(500000);
        Ticket(3);
        string screen = Play.Run("screen");
        Assert.Contains("textDungeonFloor: 지하 3층", screen);
        Assert.Contains("textDungeonPrice: 600,000", screen);
        // 500,000 is less than the 600,000 asked for floor 3, so the buy label is wrapped in a red
        // rich-text colour tag and the enter button reports that it is not interactable.
        Assert.Contains("textDungeonBuy: <color=#CC4C4C>600,000</color>", screen);
        Assert.Contains("(btnDungeonEnter is not interactable)", Play.Run("click btnDungeonEnter"));

        // After stepping down to floor 2 and paying, 100,000 of the 500,000 is left, so floor 2
        // costs 400,000.
        Play.Run("click btnDungeonBefore", "click btnDungeonEnter", "wait 0.5");
        Assert.Equal(100000, Account.GetMoney());
        Assert.Equal(2, World_Manager.instance.phase_Manager.GetPresentFloor());
        Assert.IsType<BossMine>(World_Manager.instance.worldGenerator.GetWorldData());
        Assert.Equal("Dungeon", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BossButtonEntersFreeWithTheTimerAndDungeonMusic()
    {
        Account.SetMoney(0);
        Enter(1);
        UIControll_Manager hud = UIControll_Manager.instance;
        Assert.Equal("Dungeon", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal(0, Account.GetMoney());
        // The boss button costs nothing: money stays 0 and the countdown starts at two minutes.
        Assert.Contains("time: 2:00", Play.Run("screen"));
        Assert.False(hud.text_Floor.gameObject.activeSelf);
        Assert.False(hud.missionAlert.activeSelf);
        Assert.Equal("dungeon", BGMManager.instance.GetComponent<AudioSource>().lastPlayed.name);
    }

    [Fact]
    public void ZonePlacesItsOreScaledByFloorAndItsGemsScaleToo()
    {
        Enter(3);
        Player_Manager.instance.statPoint_Manager.Damage.Value = 300;
        long gems = Account.GetGemStone();
        // With Damage at 300, both ores placed on floor 3 must have 600 max hp. Two seconds at the
        // small ore is expected to break it and add exactly 3 gems.
        Play.Run("goto ZoneGem", "wait 0.1");
        var ores = Object.FindObjectsOfType<Ore>();
        Assert.Equal(2, ores.Length);
        Assert.All(ores, o => Assert.Equal(600, o.hp.GetMaxValue()));
        Assert.Equal(new Vector3(30, 0, 5), ores[0].transform.position);

        Play.Run("goto OreTypeSmall", "wait 2");
        Assert.Equal(gems + 3, Account.GetGemStone());
        Player_Manager.instance.statPoint_Manager.Damage.Value = 0;
    }

    [Fact]
    public void CoinOreDropsItsGoldScaledByFloor()
    {
        Enter(3);
        Player_Manager.instance.statPoint_Manager.Damage.Value = 300;
        long money = Account.GetMoney();
        Play.Run("goto ZoneCoin", "wait 0.1", "goto OreTypeSmall", "wait 2");
        Efficient_Manager efficient = World_Manager.instance.efficient_Manager;
        int rate = efficient.GetEfficientOreRate(CodeBook_OreName.Stone_Coal) + efficient.GetEfficientMinningRate();
        // The floor-3 drop of 45 gold gets a percentage bonus equal to the ore rate plus the
        // mining rate, cut down to whole gold. For example, a rate of 20 gives 45 + (int)(45 * 20
        // * 0.01) = 45 + 9 = 54.
        Assert.Equal(money + 45 + (int)(45 * rate * 0.01f), Account.GetMoney());
        Player_Manager.instance.statPoint_Manager.Damage.Value = 0;
    }

    [Fact]
    public void TimerCountsDownAndAtZeroThePlayerDiesAndTheResultShows()
    {
        // The result panel is hidden first, so a panel left open by an earlier test cannot pass
        // the check below. It is hidden again at the end for the same reason.
        UI_ResultManager.instance.ShowResult(false);
        Enter(1);
        // Sixty seconds take the 2:00 timer to 1:00. Another 60.5 seconds reach 0:00, and one more
        // second must bring up the result panel.
        Assert.Contains("time: 1:00", Play.Run("wait 60", "screen"));
        Assert.False(UI_ResultManager.instance.resultPanel.gameObject.activeInHierarchy);
        Assert.Contains("time: 0:00", Play.Run("wait 60.5", "screen"));
        Play.Run("wait 1");
        Assert.True(UI_ResultManager.instance.resultPanel.gameObject.activeInHierarchy);
        UI_ResultManager.instance.ShowResult(false);
    }

    [Fact]
    public void GolemIsBornThenWalksToThePlayerAndAttacksInRange()
    {
        GolemController golem = Enter(1);
        Play.Run("wait 0.3");
        Assert.IsType<GolemStateBorn>(golem.golemState);
        // The string sends StateToNormal to the object named Golem, the same call an animation
        // event would make. The golem must then walk, with the walk flag set, and move past z =
        // -40.
        Play.Run("send Golem StateToNormal", "wait 0.5");
        Assert.IsType<GolemStateMove>(golem.golemState);
        Assert.True(golem.animator.GetBool("walk"));
        Assert.True(golem.transform.position.z > -40);

        Play.Run("goto Golem", "wait 0.2");
        Assert.IsType<GolemStateAttack>(golem.golemState);
        Assert.Equal("attack", golem.animator.triggers.Last());
        // AttackEffect and AttackEnd are sent by hand so that the test can check that the
        // right-hand hit collider is switched on for the swing and off again after it.
        Play.Run("send Golem AttackEffect");
        Assert.True(golem.rightHandCollider.enabled);
        Play.Run("send Golem AttackEnd");
        Assert.False(golem.rightHandCollider.enabled);
    }

    [Fact]
    public void GolemContactCostsManaAndKnocksThePlayerBack()
    {
        GolemController golem = Enter(1);
        float mana = FullMana();
        Play.Run("goto frontBody", "wait 0.1");
        Assert.Equal(mana - 10, Player_Manager.instance.ability_Manager.GetMana(), 3);
        Vector3 away = Player_Manager.instance.transform.position - golem.transform.position;
        Vector3 velocity = Player_Manager.instance.GetComponent<Rigidbody>().velocity;
        // Only x and z are compared: a positive dot product of the velocity with the
        // golem-to-player direction means that the push goes away from the golem on the ground
        // plane.
        Assert.True(velocity.x * away.x + velocity.z * away.z > 0);
        Stop();
    }

    [Fact]
    public void PlayersHitsShowOnTheGolemUntilItDies()
    {
        GolemController golem = Enter(1);
        Player_Manager.instance.statPoint_Manager.Damage.Value = 60;
        string screen = Play.Run("goto frontBody", "wait 0.1", "screen");
        int hp = (int)golem.GetComponent<JResource_Layer>().GetValue();
        Assert.True(hp < 1000);
        // The floating damage text must show what the golem lost, so with hp 940 the screen has to
        // contain "text: 60" followed by a newline.
        Assert.Contains("text: " + (1000 - hp) + "\n", screen);
        // Each round clears the knock-back and walks the player back through the golem onto its
        // front body. The loop stops after 20 rounds or once the body collider is off, which the
        // death state asserted next implies.
        for (int i = 0; i < 20 && golem.bodyCollider.enabled; i++)
        {
            Stop();
            Play.Run("goto Golem", "goto frontBody", "wait 0.1");
        }
        Assert.IsType<GolemStateDeath>(golem.golemState);
        Stop();
        Player_Manager.instance.statPoint_Manager.Damage.Value = 0;
    }

    [Fact]
    public void GolemHpDrivesStunWideAttackJumpAndDeath()
    {
        GolemController golem = Enter(1);
        Play.Run("send Golem StateToNormal", "wait 0.2");
        // The hits add up to 600, 800, 950 and 960 before the final 100 brings the total to 1060.
        // Each total must select the state asserted after it, and a hit during the final attack
        // must leave that same state object in place.
        golem.OnHit(600);
        Assert.IsType<GolemStateStun>(golem.golemState);
        Play.Run("send Golem StunEnd", "wait 0.1");
        Assert.IsNotType<GolemStateStun>(golem.golemState);
        golem.OnHit(200);
        Assert.IsType<GolemStateAttackWide>(golem.golemState);
        golem.OnHit(150);
        Assert.IsType<GolemStateJump>(golem.golemState);
        Play.Run("wait 0.1");
        Assert.IsType<GolemStateAttackFinal>(golem.golemState);
        GolemState final = golem.golemState;
        golem.OnHit(10);
        Assert.Same(final, golem.golemState);

        float mana = FullMana();
        Play.Run("goto Golem", "send Golem FinalAttack", "wait 0.1");
        // The final attack is expected to cost 20 mana, checked to three decimals against the
        // fixed full mana.
        Assert.Equal(mana - 20, Player_Manager.instance.ability_Manager.GetMana(), 3);
        Stop();

        golem.OnHit(100);
        Assert.IsType<GolemStateDeath>(golem.golemState);
        Assert.False(golem.bodyCollider.enabled);
        // The dead golem is expected to stay active for about 8 seconds and to be deactivated by
        // 8.1.
        Play.Run("wait 8.1");
        Assert.False(golem.gameObject.activeSelf);
    }
}
