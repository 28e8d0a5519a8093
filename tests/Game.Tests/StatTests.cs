/*
 * Tests the stat screen, its hold-to-repeat and quick upgrade buttons, the abilities worked out
 * from stat levels, the mana bar and refiller, the experience bar and resource labels. Tests set
 * levels and balances straight on the singleton managers, often through EnterStat, which also
 * opens the stat screen and waits for it, then read screen text from Play.Run or values from the
 * objects. The traced costs are 10 gold for a damage level, 5 gems then 10 for HP, and 100 gold
 * then 200 for mana refill; upgrades other than damage stay locked below damage 30. Dispose zeroes
 * the two item-raised stats that some tests set and returns to town.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Game")]
public class StatTests : System.IDisposable
{
    static StatPoint_Manager Stats => Player_Manager.instance.statPoint_Manager;
    static Account_Manager Account => Player_Manager.instance.account_Manager;

    /// <summary>Back to the town, as the other tests expect, with the item-raised stats at 0.</summary>
    public void Dispose()
    {
        Stats.DamageRate.Value = 0;
        Stats.Boost.Value = 0;
        Play.ToTown();
    }

    static void EnterStat(int damage, long money, long gems)
    {
        Stats.Damage.Value = damage;
        // HP and mana refill start at level 0 so the costs and values the tests expect are those
        // of level 0.
        Stats.HP.Value = 0;
        Stats.ManaRefill.Value = 0;
        Account.SetMoney(money);
        Account.SetGemStone(gems);
        JEventHandler.HandleEvent("GoToStat");
        // Half a second lets the stat screen open before any click or screen read.
        Play.Run("wait 0.5");
    }

    [Fact]
    public void DamageRowLevelsDamageWithGoldAndShowsTheNewDamage()
    {
        EnterStat(0, 15, 0);
        Assert.Contains("text_Damage: Lv.0", Play.Run("screen"));
        // 15 gold pays the 10 for level 1, leaving 5, and the shown damage becomes 4.
        string screen = Play.Run("click btn_Damage", "screen");
        Assert.Contains("text_Damage: Lv.1", screen);
        Assert.Contains("text_StatDamage: 4\n", screen);
        Assert.Equal(5, Account.GetMoney());
        // The next level costs more than the 5 left, so this click changes nothing.
        Play.Run("click btn_Damage");
        Assert.Equal(1, Stats.Damage.Value);
        Assert.Equal(5, Account.GetMoney());
    }

    [Fact]
    public void UpgradePanelsStayLockedBelowDamage30ThenPayAndRaise()
    {
        EnterStat(29, 1000, 100);
        // At damage 29 clicks are refused, and holding HP past the two-second repeat delay does
        // nothing either.
        string locked = Play.Run("click btnHP", "click btnManaRefill", "send btnHP PointerDown", "wait 2.1", "send btnHP PointerUp");
        Assert.Equal(0, Stats.HP.Value);
        Assert.Contains("(btnHP is not interactable)", locked);
        Assert.Contains("(btnManaRefill is not interactable)", locked);

        // Damage 30 unlocks the panels.
        EnterStat(30, 1000, 100);
        string before = Play.Run("screen");
        string after = Play.Run("click btnHP", "click btnManaRefill", "screen");
        foreach (string line in new[] { "HP_Level: Lv.0", "HP_Ability: 20", "HP_Cost: 5", "ManaRefill_Level: Lv.0",
            "ManaRefill_Ability: 0", "ManaRefill_Cost: 100", "ManaRefill_Gain: +1" })
            Assert.Contains(line, before);
        foreach (string line in new[] { "HP_Level: Lv.1", "HP_Ability: 25", "HP_Cost: 10", "ManaRefill_Level: Lv.1",
            "ManaRefill_Ability: 3", "ManaRefill_Cost: 200" })
            Assert.Contains(line, after);
        // Mana refill takes 100 gold and HP takes 5 gems, leaving 900 gold and 95 gems.
        Assert.Equal(900, Account.GetMoney());
        Assert.Equal(95, Account.GetGemStone());
    }

    [Fact]
    public void HoldingTheButtonRepeatsAfterTwoSecondsUntilReleased()
    {
        EnterStat(30, 100000, 0);
        // Nothing happens before two seconds of holding.
        Play.Run("send btnManaRefill PointerDown", "wait 1.9");
        Assert.Equal(0, Stats.ManaRefill.Value);
        Play.Run("wait 0.2");
        Assert.Equal(1, Stats.ManaRefill.Value);
        // Once repeating, two more levels come within 0.32 s.
        Play.Run("wait 0.32");
        Assert.Equal(3, Stats.ManaRefill.Value);
        // Releasing stops the repeats.
        Play.Run("send btnManaRefill PointerUp", "wait 3");
        Assert.Equal(3, Stats.ManaRefill.Value);
    }

    [Fact]
    public void QuickButtonsShowLockedThenUpgradeWhileAffordable()
    {
        EnterStat(29, 1000, 1000);
        var hp = GameObject.Find("UpgradeStatManaChargeButton").GetComponent<UpgradeStatManaChargeButton>();
        // Below damage 30 the quick HP button shows its locked background and can't be pressed.
        Assert.True(hp.bgLocked.activeSelf);
        Assert.Contains("(no active object btnHPCharge)", Play.Run("click btnHPCharge"));

        EnterStat(30, 50, 5);
        var refill = GameObject.Find("UpgradeStatManaRefillChargeButton").GetComponent<UpgradeStatManaRefillChargeButton>();
        Assert.True(refill.bgUnLocked.activeSelf);
        // 50 gold against the 100-gold refill cost fills the slider to 0.5, and the button stays
        // hidden.
        Assert.Equal(0.5f, refill.sliderCharge.value);
        Assert.Contains("(no active object btnManaRefillCharge)", Play.Run("click btnManaRefillCharge"));
        string screen = Play.Run("click btnHPCharge", "screen");
        Assert.Contains("HPCharge_Level: Lv 1", screen);
        // HP level 1 takes all 5 gems, so the button hides again.
        Assert.Equal(0, Account.GetGemStone());
        Assert.Contains("(no active object btnHPCharge)", Play.Run("click btnHPCharge"));
    }

    [Fact]
    public void StatCostGrowsWithLevelAndAShortBalancePaysNothing()
    {
        Stat stat = Stats.ManaRefill;
        stat.Value = 0;
        Account.SetMoney(250);
        // 250 gold pays 100 for level 1, leaving 150; the second call meets a cost of 200 and pays
        // nothing.
        stat.StatLevelUP();
        stat.StatLevelUP();
        Assert.Equal(1, stat.Value);
        Assert.Equal(150, Account.GetMoney());
        Assert.Equal(200, stat.StatLevelUPCost());
    }

    [Fact]
    public void AbilitiesFollowTheLevelsAndManaIsSpentAndRefilled()
    {
        Ability_Manager ability = Player_Manager.instance.ability_Manager;
        Stats.Damage.Value = 3;
        Stats.HP.Value = 4;
        Stats.ManaRefill.Value = 2;
        Stats.Boost.Value = 1;
        // Damage 3 gives 8, boost 1 gives 130 and HP 4 gives a maximum mana of 40.
        Assert.Equal(8, ability.GetDamage());
        Assert.InRange(ability.GetStatDamage(), 7, 8);
        Assert.Equal(130f, ability.GetBoost());
        Assert.Equal(40, ability.GetMaxMana());

        MP_Bar bar = Scenes.Make<MP_Bar>("MP_Bar");
        // One wait lets the new bar set itself up before mana changes.
        Play.Run("wait 0.1");
        ability.ResetMana();
        Assert.Equal("40/40", bar.text_Mana.text);
        Assert.True(ability.SubMana(30));
        // 10 mana is left, so spending 15 is refused, yet mana then reads 0.
        Assert.False(ability.SubMana(15));
        Assert.Equal(0f, ability.GetMana());

        EnergyRefiller.useMana = 0;
        EnergyRefiller refiller = Scenes.Make<EnergyRefiller>("EnergyRefiller");
        // At mana refill level 2 one second of refilling brings back about 5 to 6 mana.
        Play.Run("wait 1");
        Object.Destroy(refiller.gameObject);
        Object.Destroy(bar.gameObject);
        Assert.InRange(ability.GetMana(), 4.5f, 6.5f);
        // The bar's slider follows mana over the maximum of 40 to three decimals.
        Assert.Equal(ability.GetMana() / 40, bar.slider.value, 3);
    }

    [Fact]
    public void AbilityPanelShowsTheValuesTheGameHolds()
    {
        Stats.DamageRate.Value = 2;
        Stats.Boost.Value = 1;
        EnterStat(3, 0, 0);
        string screen = Play.Run("screen");
        // These lines match the abilities traced above, with damage rate 2 shown as set; the DPS
        // line is empty.
        foreach (string line in new[] { "text_StatDamage: 8", "text_DamageRate: 2", "text_HP: 20", "text_MoveSpeed: 130", "text_DPS: \n" })
            Assert.Contains(line, screen);
    }

    [Fact]
    public void GainExpLevelsUpWithTheEffectAndFillsTheExpBar()
    {
        EnterStat(0, 0, 0);
        Level_Manager level = Player_Manager.instance.level_Manager;
        level.SetInfo(1, 0);
        Exp_Bar bar = Scenes.Make<Exp_Bar>("Exp_Bar");
        level.SetEXPBar(bar);
        // 14 is one short of the 15 that level 1 needs.
        level.GainExp(14);
        Assert.Equal(1, level.GetLevel());
        Assert.Equal("14/15", bar.text.text);

        // Of 70 in total, 15 finish level 1 and 50 finish level 2, so level 3 holds 5 of its 95.
        level.GainExp(56);
        Assert.Equal(3, level.GetLevel());
        Assert.Equal("5/95", bar.text.text);
        Assert.Contains("TextLevel: 3", Play.Run("screen"));
        // A child Effect_Default on the player shows the level-up effect played.
        Assert.Contains(Player_Manager.instance.transform.Cast<Transform>(), c => c.GetComponent<Effect_Default>() != null);
        // Detaches the test's bar from the level manager.
        level.SetEXPBar(null);
    }

    [Fact]
    public void ResourceAndFrameRateLabelsShowTheirValues()
    {
        EnterStat(0, 0, 0);
        JResource resource = Scenes.Make<JResource>("StatTests_Resource", null, r => r.value = 7);
        Text text = Scenes.Make<Text_Observer_Resource>("Text_Observer_Resource", null,
            t => t.resourceName = "StatTests_Resource", typeof(Text)).GetComponent<Text>();
        Play.Run("wait 0.1");
        Assert.Equal("7", text.text);
        // The label shows the new value at once, without a wait.
        resource.AddValue(3);
        Assert.Equal("10", text.text);
        // A new resource under the same name, as after a reload, takes the old one's place.
        Object.Destroy(resource.gameObject);
        JResource again = Scenes.Make<JResource>("StatTests_Resource");
        Assert.Equal("", Play.Errors("wait 0.1"));
        // The manager returns the new resource under the reused name, and no error was logged.
        Assert.Same(again, JResource_Manager.GetJResource("StatTests_Resource"));
        // The frame-rate label shows a positive whole number.
        Assert.Matches("ShowFPS: [1-9][0-9]*\n", Play.Run("screen"));
    }
}
