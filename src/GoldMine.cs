/*
 * Defines the ore table for an eighteen-floor mine built on NomalMine. The WorldData constructor
 * calls SetOresEachFloor. Each AddOreDropRate call puts a code into that floor's pool once per
 * weight point, and GetRandomOreCode later draws uniformly from the current floor's pool. The
 * highest floor listed, 18, sets the last floor.
 */
using UnityEngine;

public class GoldMine : NomalMine
{
    public GoldMine() : base()
    {
    }

    public override string GetWorldName()
    {
        return "황금 광산";
    }

    /// <summary>
    /// Every floor here holds 110 entries, with stone weights summing to 100 and low-grade ore
    /// weights to 10, so an ore's chance is its weight divided by 110.
    /// </summary>
    protected override void SetOresEachFloor()
    {
        #region boss

        // On floor 1 Jade comes up 70/110, about 64%, Opal 30/110, about 27%, and
        // Ore_Low_Amethyst_S 10/110, about 9%.
        AddOreDropRate(1, CodeBook_OreName.Stone_Jade, 70);
        AddOreDropRate(1, CodeBook_OreName.Stone_Opal, 30);
        AddOreDropRate(1, CodeBook_OreName.Ore_Low_Amethyst_S, 10);

        // From floor 2 the stone weights slide along Jade, Opal, Silver, Gold, Platinum,
        // Orihalcon, Peridot, Ganet, Topaz, AcuaMarine. Even floors give 30, 60 and 10 and odd
        // floors give 10, 60 and 30, so each middle stone holds weight 60 on two floors.
        AddOreDropRate(2, CodeBook_OreName.Stone_Jade, 30);
        AddOreDropRate(2, CodeBook_OreName.Stone_Opal, 60);
        AddOreDropRate(2, CodeBook_OreName.Stone_Silver, 10);
        // The low-grade weights pass along Amethyst, Silver, Gold. Ore_Low_Amethyst_S falls from
        // 10 to 2 by floor 8 while Ore_Low_Silver_S rises. After that, Ore_Low_Gold_S gains one
        // point per floor as Silver loses one.
        AddOreDropRate(2, CodeBook_OreName.Ore_Low_Amethyst_S, 8);
        AddOreDropRate(2, CodeBook_OreName.Ore_Low_Silver_S, 2);

        AddOreDropRate(3, CodeBook_OreName.Stone_Jade, 10);
        AddOreDropRate(3, CodeBook_OreName.Stone_Opal, 60);
        AddOreDropRate(3, CodeBook_OreName.Stone_Silver, 30);
        AddOreDropRate(3, CodeBook_OreName.Ore_Low_Amethyst_S, 7);
        AddOreDropRate(3, CodeBook_OreName.Ore_Low_Silver_S, 3);

        AddOreDropRate(4, CodeBook_OreName.Stone_Opal, 30);
        AddOreDropRate(4, CodeBook_OreName.Stone_Silver, 60);
        AddOreDropRate(4, CodeBook_OreName.Stone_Gold, 10);
        AddOreDropRate(4, CodeBook_OreName.Ore_Low_Amethyst_S, 6);
        AddOreDropRate(4, CodeBook_OreName.Ore_Low_Silver_S, 4);

        // On floor 5, Stone_Silver comes up 60/110, about 55%, Stone_Gold 30/110, about 27%, and
        // each low-grade ore 5/110, about 4.5%.
        AddOreDropRate(5, CodeBook_OreName.Stone_Opal, 10);
        AddOreDropRate(5, CodeBook_OreName.Stone_Silver, 60);
        AddOreDropRate(5, CodeBook_OreName.Stone_Gold, 30);
        AddOreDropRate(5, CodeBook_OreName.Ore_Low_Amethyst_S, 5);
        AddOreDropRate(5, CodeBook_OreName.Ore_Low_Silver_S, 5);

        AddOreDropRate(6, CodeBook_OreName.Stone_Silver, 30);
        AddOreDropRate(6, CodeBook_OreName.Stone_Gold, 60);
        AddOreDropRate(6, CodeBook_OreName.Stone_Platinum, 10);
        AddOreDropRate(6, CodeBook_OreName.Ore_Low_Amethyst_S, 4);
        AddOreDropRate(6, CodeBook_OreName.Ore_Low_Silver_S, 6);

        AddOreDropRate(7, CodeBook_OreName.Stone_Silver, 10);
        AddOreDropRate(7, CodeBook_OreName.Stone_Gold, 60);
        AddOreDropRate(7, CodeBook_OreName.Stone_Platinum, 30);
        AddOreDropRate(7, CodeBook_OreName.Ore_Low_Amethyst_S, 3);
        AddOreDropRate(7, CodeBook_OreName.Ore_Low_Silver_S, 7);

        AddOreDropRate(8, CodeBook_OreName.Stone_Gold, 30);
        AddOreDropRate(8, CodeBook_OreName.Stone_Platinum, 60);
        AddOreDropRate(8, CodeBook_OreName.Stone_Orihalcon, 10);
        AddOreDropRate(8, CodeBook_OreName.Ore_Low_Amethyst_S, 2);
        AddOreDropRate(8, CodeBook_OreName.Ore_Low_Silver_S, 8);

        AddOreDropRate(9, CodeBook_OreName.Stone_Gold, 10);
        AddOreDropRate(9, CodeBook_OreName.Stone_Platinum, 60);
        AddOreDropRate(9, CodeBook_OreName.Stone_Orihalcon, 30);
        // Floor 9 is the single floor where Ore_Low_Silver_S carries the full low-grade weight of
        // 10.
        AddOreDropRate(9, CodeBook_OreName.Ore_Low_Silver_S, 10);

        AddOreDropRate(10, CodeBook_OreName.Stone_Platinum, 30);
        AddOreDropRate(10, CodeBook_OreName.Stone_Orihalcon, 60);
        AddOreDropRate(10, CodeBook_OreName.Stone_Peridot, 10);
        AddOreDropRate(10, CodeBook_OreName.Ore_Low_Silver_S, 8);
        AddOreDropRate(10, CodeBook_OreName.Ore_Low_Gold_S, 2);

        AddOreDropRate(11, CodeBook_OreName.Stone_Platinum, 10);
        AddOreDropRate(11, CodeBook_OreName.Stone_Orihalcon, 60);
        AddOreDropRate(11, CodeBook_OreName.Stone_Peridot, 30);
        AddOreDropRate(11, CodeBook_OreName.Ore_Low_Silver_S, 7);
        AddOreDropRate(11, CodeBook_OreName.Ore_Low_Gold_S, 3);

        AddOreDropRate(12, CodeBook_OreName.Stone_Orihalcon, 30);
        AddOreDropRate(12, CodeBook_OreName.Stone_Peridot, 60);
        AddOreDropRate(12, CodeBook_OreName.Stone_Ganet, 10);
        AddOreDropRate(12, CodeBook_OreName.Ore_Low_Silver_S, 6);
        AddOreDropRate(12, CodeBook_OreName.Ore_Low_Gold_S, 4);

        AddOreDropRate(13, CodeBook_OreName.Stone_Orihalcon, 10);
        AddOreDropRate(13, CodeBook_OreName.Stone_Peridot, 60);
        AddOreDropRate(13, CodeBook_OreName.Stone_Ganet, 30);
        AddOreDropRate(13, CodeBook_OreName.Ore_Low_Silver_S, 5);
        AddOreDropRate(13, CodeBook_OreName.Ore_Low_Gold_S, 5);

        AddOreDropRate(14, CodeBook_OreName.Stone_Peridot, 30);
        AddOreDropRate(14, CodeBook_OreName.Stone_Ganet, 60);
        AddOreDropRate(14, CodeBook_OreName.Stone_Topaz, 10);
        AddOreDropRate(14, CodeBook_OreName.Ore_Low_Silver_S, 4);
        AddOreDropRate(14, CodeBook_OreName.Ore_Low_Gold_S, 6);

        AddOreDropRate(15, CodeBook_OreName.Stone_Peridot, 10);
        AddOreDropRate(15, CodeBook_OreName.Stone_Ganet, 60);
        AddOreDropRate(15, CodeBook_OreName.Stone_Topaz, 30);
        AddOreDropRate(15, CodeBook_OreName.Ore_Low_Silver_S, 3);
        AddOreDropRate(15, CodeBook_OreName.Ore_Low_Gold_S, 7);

        AddOreDropRate(16, CodeBook_OreName.Stone_Ganet, 30);
        AddOreDropRate(16, CodeBook_OreName.Stone_Topaz, 60);
        AddOreDropRate(16, CodeBook_OreName.Stone_AcuaMarine, 10);
        AddOreDropRate(16, CodeBook_OreName.Ore_Low_Silver_S, 2);
        AddOreDropRate(16, CodeBook_OreName.Ore_Low_Gold_S, 8);

        AddOreDropRate(17, CodeBook_OreName.Stone_Ganet, 10);
        AddOreDropRate(17, CodeBook_OreName.Stone_Topaz, 60);
        AddOreDropRate(17, CodeBook_OreName.Stone_AcuaMarine, 30);
        AddOreDropRate(17, CodeBook_OreName.Ore_Low_Silver_S, 1);
        AddOreDropRate(17, CodeBook_OreName.Ore_Low_Gold_S, 9);

        // Floor 18 ends the chain at 30 and 70, with Ore_Low_Gold_S as its only low-grade ore. As
        // the highest floor passed in, it becomes the final floor.
        AddOreDropRate(18, CodeBook_OreName.Stone_Topaz, 30);
        AddOreDropRate(18, CodeBook_OreName.Stone_AcuaMarine, 70);
        AddOreDropRate(18, CodeBook_OreName.Ore_Low_Gold_S, 10);

        #endregion boss
    }
}
