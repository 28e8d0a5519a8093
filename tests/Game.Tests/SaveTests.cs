/*
 * Checks the save cycle. Going to the town writes CharacterData.json in the persistent data
 * folder, LoadData reads it back, and the settings panel's BtnClear wipes the file and resets the
 * game. Clear drives that panel and returns the screen text. Each test goes to the town and clears
 * first, so it starts from a fresh game whatever earlier tests left.
 */
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class SaveTests
{
    /// <summary>
    /// The save file these tests read, write back or expect to be deleted.
    /// </summary>
    static string SaveFile => Path.Combine(Application.persistentDataPath, "CharacterData.json");

    static string Clear()
    {
        // Opens settings, clears, closes the panel, then returns the screen text so callers can
        // check the fresh town.
        return Play.Run("click btnOpen_Setting", "click BtnClear", "click btnClose_Setting", "screen");
    }

    /// <summary>
    /// Progress of every kind, saved by GoToTown; the next start is BtnClear's fresh game with the
    /// saved file put back and loaded, as DataLoad does.
    /// </summary>
    [Fact]
    public void GoToTownSavesAndTheNextStartLoadsEverything()
    {
        Play.ToTown();
        // A fresh game first, so every value asserted after loading comes from what this test
        // sets.
        Clear();
        Player_Manager player = Player_Manager.instance;
        player.statPoint_Manager.Damage.Value = 3;
        player.statPoint_Manager.HP.Value = 1;
        player.account_Manager.SetMoney(5000);
        player.account_Manager.SetSoulStone(7);
        player.skill_Manager.GetSkill("듀얼블레이드").SetSkillLevel(2);
        player.skill_Manager.SetAttackSkill("듀얼블레이드");
        player.AddBladeItem(Item_Manager.instance.GetItem("SteelBlade"));
        ToolTip_Controller.instance.tip_Stat.showTip = false;
        BGMManager.instance.SetVolume(0.3f);
        // 40 counted stone logs pass the 30 the level-1 mission asks. Claiming it raises both this
        // ore's efficiency and the "all" efficiency to 1, as asserted below.
        for (int i = 0; i < 40; i++) World_Manager.instance.mission_Manager.AddMinningLog("석탄");
        World_Manager.instance.mission_Manager.GetMissionList().Find(m => m.oreName == "석탄" && m.level == 1).MissionComplete();
        Play.ToTown();
        // The saved text is kept in memory because the next Clear deletes the file.
        string saved = File.ReadAllText(SaveFile);
        Clear();
        // Confirms the clear really reset the game, so the values after loading must come from the
        // file.
        Assert.Equal(0, player.statPoint_Manager.Damage.Value);

        File.WriteAllText(SaveFile, saved);
        CharacterDataController.instance.LoadData();
        // Tooltip settings are applied from the loaded data in a separate call after LoadData.
        ToolTip_Controller.instance.LoadToolTipInfo(CharacterDataController.data);

        Assert.Equal(3, player.statPoint_Manager.Damage.Value);
        Assert.Equal(1, player.statPoint_Manager.HP.Value);
        // DamageRate was never set directly here: owning the SteelBlade accounts for the 1.
        Assert.Equal(1, player.statPoint_Manager.DamageRate.Value);
        Assert.Equal(5000, player.account_Manager.GetMoney());
        Assert.Equal(7, player.account_Manager.GetSoulStone());
        Assert.Equal(2, player.skill_Manager.GetSkill("듀얼블레이드").GetSkillLevel());
        Assert.True(player.skill_Manager.IsSettedSkill("듀얼블레이드"));
        Assert.True(player.IsContainBlade("SteelBlade"));
        Assert.False(ToolTip_Controller.instance.tip_Stat.showTip);
        Assert.Equal(0.3f, BGMManager.instance.GetVolume());
        Mission_Manager missions = World_Manager.instance.mission_Manager;
        Assert.Equal(40, missions.GetMinningLog("석탄"));
        // Condition 3 marks the claimed mission; a mission that is only ready reads 2, as in the
        // next test.
        Assert.Equal(3, missions.GetMissionList().Find(m => m.oreName == "석탄" && m.level == 1).Condition);
        Assert.Equal(1, World_Manager.instance.efficient_Manager.GetEfficientLevel("석탄"));
        Assert.Equal(1, World_Manager.instance.efficient_Manager.GetEfficientLevel("all"));
        // The town's money label shows the loaded balance with a thousands separator.
        Assert.Contains("TextMoney: 5,000", Play.Run("screen"));
    }

    /// <summary>
    /// Loading sets the saved levels and counts rather than adding to them: a second load changes
    /// nothing, and a mission ready by count but not claimed stays ready.
    /// </summary>
    [Fact]
    public void LoadingTwiceSetsTheSameLevelsAndCounts()
    {
        Play.ToTown();
        Clear();
        for (int i = 0; i < 30; i++) World_Manager.instance.mission_Manager.AddMinningLog("돌");
        World_Manager.instance.efficient_Manager.LevelUPEfficient("all", 2);
        Play.ToTown();
        CharacterDataController.instance.LoadData();
        // If loading added to the game rather than setting it, two loads would give 60 counts and
        // efficiency level 4.
        CharacterDataController.instance.LoadData();
        Mission_Manager missions = World_Manager.instance.mission_Manager;
        Assert.Equal(30, missions.GetMinningLog("돌"));
        // The mission is ready by count (2) but unclaimed, and loading must not claim it.
        Assert.Equal(2, missions.GetMissionList().Find(m => m.oreName == "돌" && m.level == 1).Condition);
        Assert.Equal(2, World_Manager.instance.efficient_Manager.GetEfficientLevel("all"));
        // Clears at the end so the next test does not inherit these counts.
        Clear();
    }

    /// <summary>
    /// BtnClear deletes the save and the town shows a new game at once.
    /// </summary>
    [Fact]
    public void BtnClearResetsTheSaveAndShowsFreshValues()
    {
        Play.ToTown();
        Player_Manager player = Player_Manager.instance;
        player.account_Manager.SetMoney(900);
        player.statPoint_Manager.ManaRefill.Value = 4;
        player.skill_Manager.GetSkill("듀얼블레이드").SetSkillLevel(1);
        player.skill_Manager.SetAttackSkill("듀얼블레이드");
        World_Manager.instance.mission_Manager.AddMinningLog("돌");
        World_Manager.instance.efficient_Manager.LevelUPEfficient("all", 1);
        ToolTip_Controller.instance.tip_Dash.showTip = false;
        // Going to the town saves, so the clear below must remove a file that really exists.
        Play.ToTown();

        string screen = Clear();

        // The save file itself is gone, not just the values in memory.
        Assert.False(File.Exists(SaveFile));
        Assert.Contains("TextMoney: 0", screen);
        Assert.Equal(0, player.statPoint_Manager.ManaRefill.Value);
        Assert.Equal(0, player.skill_Manager.GetSkill("듀얼블레이드").GetSkillLevel());
        Assert.Null(player.skill_Manager.GetAttackSkill());
        Assert.Empty(player.GetBladeItemList());
        Assert.Equal(0, World_Manager.instance.mission_Manager.GetMinningLog("돌"));
        Assert.Equal(0, World_Manager.instance.efficient_Manager.GetEfficientLevel("all"));
        // Cleared tooltip settings show the tip again.
        Assert.True(ToolTip_Controller.instance.tip_Dash.showTip);
    }
}
