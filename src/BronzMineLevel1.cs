/*
 * Defines the ore table for a sixteen-floor mine and reuses NomalMine's construction. The
 * WorldData constructor calls SetOresEachFloor. Each AddOreDropRate call adds that ore code to the
 * floor's pool once per weight point, so the weights are relative rather than percentages. The
 * highest floor given, 16, becomes the world's last floor.
 */
using UnityEngine;

public class BronzMineLevel1 : NomalMine
{
    public BronzMineLevel1() : base()
    {
    }

    public override string GetWorldName()
    {
        return "일반 광산";
    }

    /// <summary>
    /// Stone weights slide along the chain Stone, Coal, Lead, Quartz, Iron, Bronze, Mithril, Amber,
    /// JangMi. Even floors give 30, 60 and 10 to three neighbouring stones and odd floors give 10,
    /// 60 and 30, so each middle stone holds weight 60 on two floors.
    /// </summary>
    protected override void SetOresEachFloor()
    {

        #region boss

        // Floor 1 holds exactly 100 entries, so these weights read directly as 70% and 30%.
        AddOreDropRate(1, CodeBook_OreName.Stone_Stone, 70);
        AddOreDropRate(1, CodeBook_OreName.Stone_Coal, 30);

        AddOreDropRate(2, CodeBook_OreName.Stone_Stone, 30);
        AddOreDropRate(2, CodeBook_OreName.Stone_Coal, 60);
        AddOreDropRate(2, CodeBook_OreName.Stone_Lead, 10);
        // Floor 2 holds 105 entries, so Coal comes up 60/105, about 57%, and Ore_Low_Iron_S 5/105,
        // about 5%.
        AddOreDropRate(2, CodeBook_OreName.Ore_Low_Iron_S, 5);

        // From this floor on, each floor holds 110 entries, with the stones summing to 100 and the
        // two low-grade ores to 10.
        AddOreDropRate(3, CodeBook_OreName.Stone_Stone, 10);
        AddOreDropRate(3, CodeBook_OreName.Stone_Coal, 60);
        AddOreDropRate(3, CodeBook_OreName.Stone_Lead, 30);
        AddOreDropRate(3, CodeBook_OreName.Ore_Low_Iron_S, 10);

        AddOreDropRate(4, CodeBook_OreName.Stone_Coal, 30);
        AddOreDropRate(4, CodeBook_OreName.Stone_Lead, 60);
        AddOreDropRate(4, CodeBook_OreName.Stone_Quartz, 10);
        AddOreDropRate(4, CodeBook_OreName.Ore_Low_Iron_S, 10);

        AddOreDropRate(5, CodeBook_OreName.Stone_Coal, 10);
        AddOreDropRate(5, CodeBook_OreName.Stone_Lead, 60);
        AddOreDropRate(5, CodeBook_OreName.Stone_Quartz, 30);
        AddOreDropRate(5, CodeBook_OreName.Ore_Low_Iron_S, 9);
        // Ore_Low_Bronze_S enters here at weight 1 and takes weight from Ore_Low_Iron_S floor by
        // floor, until Iron drops out after floor 13 and Bronze holds all 10.
        AddOreDropRate(5, CodeBook_OreName.Ore_Low_Bronze_S, 1);

        AddOreDropRate(6, CodeBook_OreName.Stone_Lead, 30);
        AddOreDropRate(6, CodeBook_OreName.Stone_Quartz, 60);
        AddOreDropRate(6, CodeBook_OreName.Stone_Iron, 10);
        AddOreDropRate(6, CodeBook_OreName.Ore_Low_Iron_S, 9);
        AddOreDropRate(6, CodeBook_OreName.Ore_Low_Bronze_S, 1);

        AddOreDropRate(7, CodeBook_OreName.Stone_Lead, 10);
        AddOreDropRate(7, CodeBook_OreName.Stone_Quartz, 60);
        AddOreDropRate(7, CodeBook_OreName.Stone_Iron, 30);
        AddOreDropRate(7, CodeBook_OreName.Ore_Low_Iron_S, 8);
        AddOreDropRate(7, CodeBook_OreName.Ore_Low_Bronze_S, 2);

        AddOreDropRate(8, CodeBook_OreName.Stone_Quartz, 30);
        AddOreDropRate(8, CodeBook_OreName.Stone_Iron, 60);
        AddOreDropRate(8, CodeBook_OreName.Stone_Bronze, 10);
        AddOreDropRate(8, CodeBook_OreName.Ore_Low_Iron_S, 7);
        AddOreDropRate(8, CodeBook_OreName.Ore_Low_Bronze_S, 3);

        AddOreDropRate(9, CodeBook_OreName.Stone_Quartz, 10);
        AddOreDropRate(9, CodeBook_OreName.Stone_Iron, 60);
        AddOreDropRate(9, CodeBook_OreName.Stone_Bronze, 30);
        AddOreDropRate(9, CodeBook_OreName.Ore_Low_Iron_S, 6);
        AddOreDropRate(9, CodeBook_OreName.Ore_Low_Bronze_S, 4);

        AddOreDropRate(10, CodeBook_OreName.Stone_Iron, 30);
        AddOreDropRate(10, CodeBook_OreName.Stone_Bronze, 60);
        AddOreDropRate(10, CodeBook_OreName.Stone_Mithril, 10);
        AddOreDropRate(10, CodeBook_OreName.Ore_Low_Iron_S, 5);
        AddOreDropRate(10, CodeBook_OreName.Ore_Low_Bronze_S, 5);

        AddOreDropRate(11, CodeBook_OreName.Stone_Iron, 10);
        AddOreDropRate(11, CodeBook_OreName.Stone_Bronze, 60);
        AddOreDropRate(11, CodeBook_OreName.Stone_Mithril, 30);
        AddOreDropRate(11, CodeBook_OreName.Ore_Low_Iron_S, 4);
        AddOreDropRate(11, CodeBook_OreName.Ore_Low_Bronze_S, 6);

        AddOreDropRate(12, CodeBook_OreName.Stone_Bronze, 30);
        AddOreDropRate(12, CodeBook_OreName.Stone_Mithril, 60);
        AddOreDropRate(12, CodeBook_OreName.Stone_Amber, 10);
        AddOreDropRate(12, CodeBook_OreName.Ore_Low_Iron_S, 3);
        AddOreDropRate(12, CodeBook_OreName.Ore_Low_Bronze_S, 7);

        AddOreDropRate(13, CodeBook_OreName.Stone_Bronze, 10);
        AddOreDropRate(13, CodeBook_OreName.Stone_Mithril, 60);
        AddOreDropRate(13, CodeBook_OreName.Stone_Amber, 30);
        AddOreDropRate(13, CodeBook_OreName.Ore_Low_Iron_S, 2);
        AddOreDropRate(13, CodeBook_OreName.Ore_Low_Bronze_S, 8);

        AddOreDropRate(14, CodeBook_OreName.Stone_Mithril, 30);
        AddOreDropRate(14, CodeBook_OreName.Stone_Amber, 60);
        AddOreDropRate(14, CodeBook_OreName.Stone_JangMi, 10);
        AddOreDropRate(14, CodeBook_OreName.Ore_Low_Bronze_S, 10);

        AddOreDropRate(15, CodeBook_OreName.Stone_Mithril, 10);
        AddOreDropRate(15, CodeBook_OreName.Stone_Amber, 60);
        AddOreDropRate(15, CodeBook_OreName.Stone_JangMi, 30);
        AddOreDropRate(15, CodeBook_OreName.Ore_Low_Bronze_S, 10);

        // Floor 16 is the highest floor passed in, which makes it the world's final floor.
        AddOreDropRate(16, CodeBook_OreName.Stone_Amber, 30);
        AddOreDropRate(16, CodeBook_OreName.Stone_JangMi, 70);
        AddOreDropRate(16, CodeBook_OreName.Ore_Low_Bronze_S, 10);

        #endregion boss
    }
}
