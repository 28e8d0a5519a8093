using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Missions and mining efficiency. Each test works on its own ore, so the tests keep out of each
/// other's missions; the shared "all" efficiency is read where it counts.
/// </summary>
[Collection("Game")]
public class MissionTests
{
    static Mission_Manager Missions => World_Manager.instance.mission_Manager;
    static Efficient_Manager Efficiency => World_Manager.instance.efficient_Manager;

    /// <summary>Brings the ore's count up to num, as the mine does for each ore broken.</summary>
    static void Mined(string ore, int num)
    {
        while (Missions.GetMinningLog(ore) < num) Missions.AddMinningLog(ore);
    }

    static Mission MissionOf(string ore, int level) => Missions.GetMissionList().Find(m => m.oreName == ore && m.level == level);

    /// <summary>The mission panel's row of the ore's level-1 mission (the row that asks for 30).</summary>
    static SlotMission FirstRow(string ore) =>
        Object.FindObjectsOfType<SlotMission>().First(s => s.text_missionCondition.text == ore + " 30 개 캐기");

    static string Row(string ore, string target, string progress, string state) =>
        "text_missionCondition: " + ore + " " + target + " 개 캐기\ntext_Rewards: " + ore + " 채광효율 +1 광물 채광효율 +1\n"
        + "text_Slider: " + progress + "\ntext_Button: " + state + "\n";

    /// <summary>Into the first floor of the normal mine (stone and coal), with the player standing still.</summary>
    static Ore EnterTheMine()
    {
        Play.ToTown();
        Player_Manager.instance.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Play.Run("click btnOpen_ChooseMine", "wait 0.1", "click BtnNomal", "click BtnSetIronMine", "click btnClose_ChooseMine", "wait 0.5");
        return GameObject.Find("OreTypeSmall").GetComponent<Ore>();
    }

    [Fact]
    public void CountingAnOreMovesOnlyItsMissionsFromNotStartedToReady()
    {
        string ore = CodeBook_OreName.Stone_Mithril, other = CodeBook_OreName.Stone_Opal;
        Assert.Equal(0, MissionOf(ore, 1).Condition);
        Missions.AddMinningLog(ore);
        Assert.Equal(1, Missions.GetMinningLog(ore));
        Assert.Equal(1, MissionOf(ore, 1).Condition);
        Assert.Equal(1, MissionOf(ore, 6).Condition);
        Assert.Equal(0, Missions.GetMinningLog(other));
        Assert.Equal(0, MissionOf(other, 1).Condition);
        Mined(ore, 30);
        Assert.Equal(2, MissionOf(ore, 1).Condition);
        Assert.Equal(1, MissionOf(ore, 2).Condition);
        Assert.Equal(6 * OreManager.GetOreList().Count, Missions.GetMissionList().Count);
        MissionOf(ore, 1).MissionComplete();
        // A second ore manager, as after a reload, lists each ore once.
        int ores = OreManager.GetOreList().Count;
        new OreManager();
        Assert.Equal(ores, OreManager.GetOreList().Count);
    }

    [Fact]
    public void MissionPanelShowsProgressAndClaimingRaisesEfficiencyAndStartsTheNextLevel()
    {
        string ore = CodeBook_OreName.Stone_Lead;
        Play.ToTown();
        Mined(ore, 29);
        string screen = Play.Run("click btnOpen_Mission", "screen");
        Assert.Contains(Row(ore, "30", "29/30", "진행중"), screen);
        int all = Efficiency.GetEfficientLevel("all");
        // An in-progress row does not complete.
        FirstRow(ore).button.onClick.Invoke();
        Assert.Equal(0, Efficiency.GetEfficientLevel(ore));

        Missions.AddMinningLog(ore);
        Assert.Contains(Row(ore, "30", "30/30", "완료하기"), Play.Run("click btnClose_Mission", "click btnOpen_Mission", "screen"));
        FirstRow(ore).button.onClick.Invoke();
        Assert.Equal(1, Efficiency.GetEfficientLevel(ore));
        Assert.Equal(all + 1, Efficiency.GetEfficientLevel("all"));
        screen = Play.Run("screen");
        Assert.Contains(Row(ore, "30", "30/30", "완료됨"), screen);
        Assert.Contains(Row(ore, "150", "30/150", "진행중"), screen);
        // A claimed row cannot pay twice.
        FirstRow(ore).button.onClick.Invoke();
        Play.Run("click btnClose_Mission");
        Assert.Equal(1, Efficiency.GetEfficientLevel(ore));
    }

    [Fact]
    public void ReturnToTownShowsTheSuccessButtonWhileAMissionWaits()
    {
        string ore = CodeBook_OreName.Stone_Quartz;
        GameObject window = TownController.instance.successMissionWindow.gameObject;
        Mined(ore, 30);
        Play.ToTown();
        Assert.True(window.activeSelf);
        Play.Run("click successMissionWindow");
        Assert.True(TownController.instance.mission.activeSelf);
        FirstRow(ore).button.onClick.Invoke();
        Play.Run("click btnClose_Mission");
        Play.ToTown();
        Assert.False(window.activeSelf);
    }

    [Fact]
    public void BreakingAnOreInTheMineMovesItsMissionOnTheScreen()
    {
        var ore = EnterTheMine();
        // The blade runs into it until it breaks.
        for (int i = 0; i < 300 && ore.hp.GetValue() > 0; i++) Play.Run("goto Bottom", "goto OreTypeSmall");
        string name = ore.txt_OreName.text;
        int count = Missions.GetMinningLog(name);
        Play.ToTown();
        string screen = Play.Run("click btnOpen_Mission", "screen", "click btnClose_Mission");
        Assert.Contains(Row(name, "10,000", count + "/10000", "진행중"), screen);
    }

    [Fact]
    public void EfficiencyPanelShowsTheLevelsAndTheNextBrokenOrePaysTheBonus()
    {
        // Floor 1 of this mine has stone and coal; both get their first mission claimed.
        string[] ores = { CodeBook_OreName.Stone_Stone, CodeBook_OreName.Stone_Coal };
        foreach (string kind in ores)
        {
            Mined(kind, 30);
            if (MissionOf(kind, 1).Condition == 2) MissionOf(kind, 1).MissionComplete();
        }
        Play.ToTown();
        int all = Efficiency.GetEfficientLevel("all");
        string screen = Play.Run("click btnOpen_Efficient", "screen", "click btnClose_Efficientg");
        Assert.Contains("textName: 광물 채광 효율 Lv." + all + "\ntextOption: 광물 채광시 얻는 골드 " + all * 5 + "% 증가", screen);
        Assert.Contains("textName: 돌 채광 효율 Lv.1\ntextOption: 돌 채광시 얻는 골드 50% 증가", screen);

        var ore = EnterTheMine();
        int gold = OreDataBook.GetOreSpec(ore.txt_OreName.text).gold;
        int level = Efficiency.GetEfficientLevel(ore.txt_OreName.text);
        int before = World_Manager.instance.result_Manager.GainMoney;
        ore.OnHit(1000000);
        Play.Run("goto OreTypeSmall", "wait 1.2");
        Assert.Equal(gold + (int)(gold * (50 * level + 5 * all) * 0.01f), World_Manager.instance.result_Manager.GainMoney - before);
    }
}
