/*
 * Drives the skill system through the game's own UI with scripted clicks and waits in Play.Run,
 * then checks the player's managers for skill levels, gems, mana and ore health. Most tests start
 * from Setup, which returns to town, puts every skill back to level 0 and fixes the stat levels,
 * gems and the static EnergyRefiller.useMana drain. Dispose clears the skills and the drain again,
 * because all tests share one singleton player. LearnAndEnterMine learns a skill by its row on the
 * skill screen, enters a mine and hands back the equipped attack skill, and AnOre picks a live ore
 * there as the target.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs tests of one collection one after another, which these tests need because they all
/// change the same Player_Manager singleton and the same static fields.
/// </summary>
[Collection("Game")]
public class SkillTests : System.IDisposable
{
    /// <summary>
    /// Every test reads and changes this one instance, so anything a test leaves set carries into
    /// the next unless Setup or Dispose resets it.
    /// </summary>
    static Player_Manager P => Player_Manager.instance;

    /// <summary>No skill left equipped and running for the other tests.</summary>
    public void Dispose()
    {
        P.skill_Manager.InitSkill();
        // The drain is static, so it outlives each test object and has to be zeroed by hand.
        EnergyRefiller.useMana = 0;
    }

    /// <summary>Damage stat, gems and mana for the test, every skill back to level 0, in the town.</summary>
    static void Setup(int damage, int gems)
    {
        // Town comes first so that the clicks that follow start from the screen they expect.
        Play.ToTown();
        P.skill_Manager.InitSkill();
        P.statPoint_Manager.Damage.Value = damage;
        // A high HP level; in the stat tests HP 4 gives a maximum mana of 40, so this leaves the
        // skills plenty to spend.
        P.statPoint_Manager.HP.Value = 600;
        P.statPoint_Manager.ManaRefill.Value = 0;
        P.account_Manager.SetGemStone(gems);
        // A drain left over from an earlier run would otherwise keep taking mana in this test.
        EnergyRefiller.useMana = 0;
    }

    /// <summary>Learns (and so equips) the skill of that row on the skill screen, then enters a mine.</summary>
    static NewSkill LearnAndEnterMine(bool awakened, int row)
    {
        // Damage 800 is above every required level the skill screen shows here (30, 100 and 250),
        // and the gems cover any learning cost.
        Setup(800, 100000);
        // Slot_Skill(Clone)#row picks the row-th cloned slot. On the plain tab "wait 0" stands in
        // for the awakened-tab click, and the last wait gives the mine time to load.
        Play.Run("click GoToSkill", "wait 0.2", awakened ? "click btn_ActiveAttackSkill_E" : "wait 0",
            "click Slot_Skill(Clone)#" + row, "click btn_GetSkill", "click GoToTown", "wait 0.3",
            "click btnOpen_ChooseMine", "click Nomal_btnEnter", "wait 1");
        return P.skill_Manager.GetAttackSkill();
    }

    /// <summary>
    /// Throws from First when no active ore with health is left.
    /// </summary>
    static Ore AnOre() => Object.FindObjectsOfType<Ore>().First(o => o.gameObject.activeInHierarchy && o.hp.GetValue() > 0);

    [Fact]
    public void SkillScreenListsSwitchesTabsShowsCostsLearnsAndEquips()
    {
        // With damage 130, rows needing 30 and 100 can be learnt but the 250 row cannot, and 6
        // gems pay for exactly one learning of dual blade.
        Setup(130, 6);
        // A level-1 skill shows the equip button instead of the not-learnt label.
        P.skill_Manager.GetSkill("스톰블레이드").SetSkillLevel(1);
        string list = Play.Run("click GoToSkill", "wait 0.2", "screen");
        Assert.Contains("txt_skillName: Lv.0 듀얼블레이드\ntxt_skillInfo: 필요레벨 30\nbtnText: 미습득", list);
        Assert.Contains("txt_skillName: Lv.1 스톰블레이드\ntxt_skillInfo: 필요레벨 100\nbtnText: 장착\n", list);
        // The requirement the player misses is drawn in red and its button refuses learning.
        Assert.Contains("txt_skillInfo: <color=#CC4C4C>필요레벨 250</color>\nbtnText: 습득불가", list);
        string awakened = Play.Run("click btn_ActiveAttackSkill_E", "screen");
        Assert.Contains("Lv.0 각성 듀얼블레이드", awakened);
        Assert.DoesNotContain("Lv.0 듀얼블레이드", awakened);

        // Row 4 costs 25 gems, more than the 6 held, so the cost and the learn button turn red.
        string energyBall = Play.Run("click btn_ActiveAttackSkill", "click Slot_Skill(Clone)#4", "screen");
        Assert.Contains("txt_skillName: Lv 0 에너지블레이드", energyBall);
        Assert.Contains("txt_GemStone: <color=#CC4C4C>25</color>", energyBall);
        Assert.Contains("txt_GetSkill: <color=#CC4C4C>습득불가</color>", energyBall);
        // Both the learn and the set click do nothing, so no attack skill is equipped.
        Play.Run("click btn_GetSkill", "click btn_SetSkill#4");
        Assert.Null(P.skill_Manager.GetAttackSkill());

        // Learning row 1 spends all 6 gems and also equips it; the next level then lacks material.
        string learnt = Play.Run("click Slot_Skill(Clone)#1", "click btn_GetSkill", "screen");
        Assert.Equal(0, P.account_Manager.GetGemStone());
        Assert.Contains("txt_skillName: Lv.1 듀얼블레이드\ntxt_skillInfo: 필요레벨 30\nbtnText: 장착됨", learnt);
        Assert.Contains("txt_GetSkill: <color=#CC4C4C>재료부족</color>", learnt);
        // The second set button switches the equipped skill to the one given level 1 above, held
        // as a Skill_Storm.
        Play.Run("click btn_SetSkill#2");
        Assert.IsType<Skill_Storm>(P.skill_Manager.GetAttackSkill());
    }

    [Fact]
    public void DualBladeSpendsManaPerHitAndFallsBackToThePlainHitWhenShort()
    {
        NewSkill skill = LearnAndEnterMine(false, 1);
        // The first click switches the spinning attack on.
        Play.Run("click Btn_Attack");
        Assert.True(Btn_Attack.spin);
        Ore ore = AnOre();
        string screen = Play.Run("goto " + ore.name, "wait 0.3", "screen");
        // One hit spends the skill's energy once from full mana, and damage 800 breaks the ore.
        Assert.Equal(P.ability_Manager.GetMaxMana() - skill.GetUseEnergy(), P.ability_Manager.GetMana());
        Assert.Contains("text_Mana: " + (int)P.ability_Manager.GetMana() + "/", screen);
        Assert.Equal(0, ore.hp.GetValue());

        // Leaves 1 mana, less than one use costs.
        P.ability_Manager.SubMana(P.ability_Manager.GetMana() - 1);
        ore = AnOre();
        P.transform.position = ore.transform.position;
        // After one frame on the ore the cost can't be paid, so mana stays at 1 and the spin drops
        // to the plain hit.
        Play.Run("wait 0");
        Assert.Equal(1, P.ability_Manager.GetMana());
        Assert.False(Btn_Attack.spin);
        // The plain hit still breaks the ore, and the spin then comes back on.
        Play.Run("wait 0.3");
        Assert.Equal(0, ore.hp.GetValue());
        Assert.True(Btn_Attack.spin);

        // Switched off during that pause, the spin stays off.
        P.transform.position = AnOre().transform.position;
        Play.Run("wait 0", "click Btn_Attack", "wait 0.3");
        Assert.False(Btn_Attack.spin);
    }

    [Fact]
    public void ExplodeBladeHitSetsOffAnExplosionThatHitsTheOresAround()
    {
        // Row 3 is the exploding blade.
        NewSkill skill = LearnAndEnterMine(false, 3);
        Play.Run("click Btn_Attack");
        Play.Run("goto " + AnOre().name);
        Assert.Equal(P.ability_Manager.GetMaxMana() - skill.GetUseEnergy(), P.ability_Manager.GetMana());
        // Single also proves that the one hit set off exactly one explosion.
        Explode explode = Object.FindObjectsOfType<Explode>().Single();
        Ore near = AnOre();
        // Moves another live ore 3 units from the blast so that only the explosion can reach it.
        near.transform.position = explode.transform.position + new Vector3(3, 0, 0);
        Play.Run("wait 0.1");
        Assert.Equal(0, near.hp.GetValue());
    }

    [Theory]
    [InlineData(false, 2, 5)]   // Storm: a SwordStorm along the way the player faces
    [InlineData(false, 4, 3)]   // EnergyBall: the HitBalls of EnergyBladeDual
    [InlineData(false, 5, 6)]   // MachineGun: the guns' bullets
    [InlineData(false, 6, 3)]   // StormBlade: BladeStorm
    [InlineData(true, 4, 3)]    // awakened EnergyBall: EnergyBladeTripple
    public void SkillSwitchedOnHitsAnOreTheBladeDoesNotTouch(bool awakened, int row, float distance)
    {
        NewSkill skill = LearnAndEnterMine(awakened, row);
        Ore ore = AnOre();
        // The player stands the row's distance to the left of the ore and faces right, out of the
        // blade's reach, so only the skill's projectile can break it.
        P.transform.position = ore.transform.position - new Vector3(distance, 0, 0);
        P.moveVector = Vector3.right;
        // Play.Errors returns an empty string when nothing went wrong during the clicks and waits.
        Assert.Equal("", Play.Errors("click Btn_Attack", "wait 0.6"));
        Assert.Equal(0, ore.hp.GetValue());
        Assert.True(P.ability_Manager.GetMana() < P.ability_Manager.GetMaxMana());
        // Storm has no toggle to switch off; for the other skills a second click switches them off
        // and leaves no drain.
        if (skill is Skill_Storm) return;
        Play.Run("click Btn_Attack");
        Assert.Equal(0, EnergyRefiller.useMana);
    }

    [Fact]
    public void MachineGunBulletThatMissesComesBackStill()
    {
        Play.ToTown();
        // Takes a bullet from the object pool and fires it at y 50, where it meets no ore.
        Bullet bullet = JObject_Manager.instance.GetObject(CodeBook_SpinnerSkill.Bullet).GetComponent<Bullet>();
        bullet.transform.position = new Vector3(0, 50, 0);
        bullet.gameObject.SetActive(true);
        bullet.FireBullet(CodeBook_Effect.Bullet, 1, 100);
        Play.Run("wait 4.1");
        // By 4.1 s the missed bullet has gone back inactive with zero velocity, so a reused bullet
        // starts still.
        Assert.False(bullet.gameObject.activeSelf);
        Assert.Equal(0f, bullet.rigidbodyBullet.velocity.magnitude);
    }

    [Fact]
    public void ToggledSkillStaysOffWithTooLittleMana()
    {
        Assert.IsType<Skill_StormBlade>(LearnAndEnterMine(false, 6));
        // Leaves exactly 100 mana, too little to switch on this skill.
        P.ability_Manager.SubMana(P.ability_Manager.GetMana() - 100);
        Play.Run("click Btn_Attack", "wait 0.1");
        Assert.False(Btn_Attack.spin);
        // The refused switch registers no drain and takes no mana.
        Assert.Equal(0, EnergyRefiller.useMana);
        Assert.Equal(100, P.ability_Manager.GetMana());
    }

    [Fact]
    public void DyingWithAToggledSkillOnLeavesNoDrainForTheNextRun()
    {
        Assert.IsType<Skill_StormBlade>(LearnAndEnterMine(false, 6));
        // The player dies while the toggled skill is running.
        Play.Run("click Btn_Attack", "wait 0.1", "click Die", "wait 0.1");
        Assert.False(Btn_Attack.spin);
        Play.ToTown();
        // Two seconds into a new run mana is still full, so no drain from the dead run went on.
        Play.Run("click btnOpen_ChooseMine", "click Nomal_btnEnter", "wait 2");
        Assert.Equal(P.ability_Manager.GetMaxMana(), P.ability_Manager.GetMana());
    }

    [Fact]
    public void StatScreenUpgradesTheAttackSkill()
    {
        Setup(800, 100);
        JEventHandler.HandleEvent("GoToStat");
        // Without an attack skill the skill level line is empty.
        Assert.Contains("Skill_Level: \n", Play.Run("wait 0.2", "screen"));
        P.skill_Manager.GetSkill("듀얼블레이드").SetSkillLevel(1);
        P.skill_Manager.SetAttackSkill("듀얼블레이드");
        JEventHandler.HandleEvent("GoToStat");
        // btnSkill raises the equipped dual blade from level 1 to 2 for 7 gems, 100 to 93.
        Play.Run("wait 0.2", "click btnSkill");
        Assert.Equal(2, P.skill_Manager.GetAttackSkill().GetSkillLevel());
        Assert.Equal(93, P.account_Manager.GetGemStone());
        Assert.Contains("Skill_Level: Lv 2", Play.Run("screen"));
    }
}
