using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Catalogue of ore specs, keyed by CodeBook_OreName strings. The table is static but only the
/// instance constructor fills it, so one OreDataBook must be created before any GetOreSpec call;
/// a later one fills it anew.
/// </summary>
public class OreDataBook
{
    /// <summary>
    /// Shared by every instance and by the static lookup. Keys must be unique.
    /// </summary>
    private static Dictionary<string, OreSpec> oreSpecBook = new Dictionary<string, OreSpec>();

    /// <summary>
    /// The table is emptied first, so a second construction refills it; a repeated name still
    /// throws in Dictionary.Add. Gold-paying kinds use the three-argument OreSpec. Gem-dropping
    /// kinds use the four-argument form, which leaves gold at 0.
    /// </summary>
    public OreDataBook()
    {
        oreSpecBook.Clear();
        // Values are hp, armor, gold. For example, stone has 20 hit points, no armor and pays 5
        // gold.
        oreSpecBook.Add(CodeBook_OreName.Stone_Stone, new OreSpec(20, 0, 5));

        oreSpecBook.Add(CodeBook_OreName.Stone_Coal, new OreSpec(50, 10, 15));

        // In this run hp grows about 2.5 times per tier: 50, 125, 310, 780, 1950.
        oreSpecBook.Add(CodeBook_OreName.Stone_Lead, new OreSpec(125, 30, 60));
        oreSpecBook.Add(CodeBook_OreName.Stone_Quartz, new OreSpec(310, 50, 100));
        oreSpecBook.Add(CodeBook_OreName.Stone_Iron, new OreSpec(780, 70, 170));
        oreSpecBook.Add(CodeBook_OreName.Stone_Bronze, new OreSpec(1950, 90, 250));
        oreSpecBook.Add(CodeBook_OreName.Stone_Mithril, new OreSpec(2900, 140, 400));
        oreSpecBook.Add(CodeBook_OreName.Stone_Amber, new OreSpec(4300, 190, 650));
        oreSpecBook.Add(CodeBook_OreName.Stone_JangMi, new OreSpec(6500, 250, 950));

        // 만약 철강 광석 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Iron_S, new OreSpec(200, 40, CodeBook_DropItem.GemStone, 1));

        // 만약 청동 광석 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Bronze_S, new OreSpec(2200, 100, CodeBook_DropItem.GemStone, 3));

        oreSpecBook.Add(CodeBook_OreName.Stone_Jade, new OreSpec(9750, 300, 1500));

        oreSpecBook.Add(CodeBook_OreName.Stone_Opal, new OreSpec(14000, 400, 2200));

        oreSpecBook.Add(CodeBook_OreName.Stone_Silver, new OreSpec(21000, 500, 3100));
        oreSpecBook.Add(CodeBook_OreName.Stone_Gold, new OreSpec(32000, 600, 4500));
        oreSpecBook.Add(CodeBook_OreName.Stone_Platinum, new OreSpec(49000, 700, 6500));

        oreSpecBook.Add(CodeBook_OreName.Stone_Orihalcon, new OreSpec(73000, 800, 10000));

        oreSpecBook.Add(CodeBook_OreName.Stone_Peridot, new OreSpec(110000, 900, 14000));

        oreSpecBook.Add(CodeBook_OreName.Stone_Ganet, new OreSpec(160000, 1000, 20000));
        oreSpecBook.Add(CodeBook_OreName.Stone_Topaz, new OreSpec(240000, 1100, 28000));
        oreSpecBook.Add(CodeBook_OreName.Stone_AcuaMarine, new OreSpec(370000, 1200, 38000));

        // 만약 자수정 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Amethyst_S, new OreSpec(15000, 400, CodeBook_DropItem.GemStone, 7));

        // 만약 은 광석 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Silver_S, new OreSpec(55000, 600, CodeBook_DropItem.GemStone, 15));

        // 만약 금 광석 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Gold_S, new OreSpec(260000, 1000, CodeBook_DropItem.GemStone, 30));

        // The gem entries mostly step hp by about 1.5 times: 555000, 832000, 1240000, 1860000.
        oreSpecBook.Add(CodeBook_OreName.Gem_LemonCristal, new OreSpec(555000, 1500, 60000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Bocsite, new OreSpec(832000, 1700, 85000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Emerald, new OreSpec(1240000, 1900, 130000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Sapphier, new OreSpec(1860000, 2100, 190000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Ruby, new OreSpec(2790000, 2300, 802500));
        oreSpecBook.Add(CodeBook_OreName.Gem_YellowSapphier, new OreSpec(4180000, 2400, 270000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Diamond, new OreSpec(6270000, 2500, 1800000));
        oreSpecBook.Add(CodeBook_OreName.Gem_PinkDiamond, new OreSpec(9400000, 2700, 400000));
        oreSpecBook.Add(CodeBook_OreName.Gem_DarkCristal, new OreSpec(14100000, 3000, 550000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Adamantium, new OreSpec(21100000, 3300, 800000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Amethyst, new OreSpec(31700000, 3600, 1300000));
        oreSpecBook.Add(CodeBook_OreName.Gem_BloodStone, new OreSpec(47500000, 3900, 1900000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Tapite, new OreSpec(71250000, 4200, 2700000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Vibranium, new OreSpec(106875000, 4500, 4000000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Mano, new OreSpec(160310000, 4800, 5500000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Banadium, new OreSpec(240465000, 5100, 8000000));
        oreSpecBook.Add(CodeBook_OreName.Gem_MoonStone, new OreSpec(360690000, 5400, 13000000));
        oreSpecBook.Add(CodeBook_OreName.Gem_Uru, new OreSpec(541000000, 5700, 19000000));
        // 811500000 is still under int.MaxValue (2147483647). OreSpec.hp is an int, so a larger
        // value here would not fit.
        oreSpecBook.Add(CodeBook_OreName.Gem_Fantagy, new OreSpec(811500000, 6000, 27000000));
        // 만약 에메날드 일 경우
        // GemStone				
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Emerald_S, new OreSpec(1300000, 2000, CodeBook_DropItem.GemStone, 150));

        // 만약 사파이어 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Sapphier_S, new OreSpec(7000000, 2600, CodeBook_DropItem.GemStone, 350));

        // 만약 루비 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Ruby_S, new OreSpec(31700000, 3500, CodeBook_DropItem.GemStone, 900));
        // 만약 철강 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Iron_M, new OreSpec(4000, 100, CodeBook_DropItem.GemStone, 5));
        // 만약 청동 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Bronze_M, new OreSpec(8000, 200, CodeBook_DropItem.GemStone, 8));

        // 만약 자수정 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Amethyst_M, new OreSpec(16000, 400, CodeBook_DropItem.GemStone, 14));

        // 만약 은 광석 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Silver_M, new OreSpec(32000, 800, CodeBook_DropItem.GemStone, 20));
        // 만약 금 광석 일 경우
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Gold_M, new OreSpec(64000, 1600, CodeBook_DropItem.GemStone, 30));
        // 만약 에메랄드 광석 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Emerald_M, new OreSpec(128000, 3000, CodeBook_DropItem.GemStone, 45));
        // 만약 사파이어 광석 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Sapphier_M, new OreSpec(256000, 4000, CodeBook_DropItem.GemStone, 65));
        // 만약 루비 광석 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Ruby_M, new OreSpec(5120000, 5000, CodeBook_DropItem.GemStone, 100));
        // 만약 철 일 경우      
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Iron_B, new OreSpec(10000000, 6000, CodeBook_DropItem.GemStone, 150));
        // 만약 청동 일 경우  
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Bronze_B, new OreSpec(20000000, 6500, CodeBook_DropItem.GemStone, 220));
        // 만약 자수정 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Amethyst_B, new OreSpec(4000000, 7000, CodeBook_DropItem.GemStone, 330));
        // 만약 은 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Silver_B, new OreSpec(4000000, 7500, CodeBook_DropItem.GemStone, 450));

        // 만약 금 일 경우  
        // GemStone
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Gold_B, new OreSpec(8000000, 8000, CodeBook_DropItem.GemStone, 700));
        // 만약 에메랄드 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Emerald_B, new OreSpec(16000000, 8500, CodeBook_DropItem.GemStone, 1000));
        // 만약 사파이어 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Sapphier_B, new OreSpec(32000000, 9000, CodeBook_DropItem.GemStone, 1500));
        // 만약 루비 일 경우
        oreSpecBook.Add(CodeBook_OreName.Ore_Low_Ruby_B, new OreSpec(64000000, 9500, CodeBook_DropItem.GemStone, 2500));
    }


    /////////////////////// Static Method //////////////////////////
    public static OreSpec GetOreSpec(string oreName)
    {
        // Matching uses the default ordinal, case-sensitive string comparer. A null name makes
        // ContainsKey throw ArgumentNullException.
        if (oreSpecBook.ContainsKey(oreName))
        {
            return oreSpecBook[oreName];
        }
        else
        {
            // This branch catches any unknown name. It also catches names asked for before the
            // constructor has filled the table.
            Debug.Log("등록되지 않은 광물 정보를 요청했습니다 -> " + oreName);
            // Each miss returns a new object with 10 hp, 1 armor, 1 gold and no drop item.
            return new OreSpec(10, 1, 1);
        }
    }
}
