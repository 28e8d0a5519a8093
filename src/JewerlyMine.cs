/*
 * This is the gem mine world: a fixed display name plus an ore table for floors 1 to 36, each
 * entry registered through AddOreDropRate with a floor, an ore code and a number. Each gem after
 * the first follows the same run of 10, 30, 60, 60, 30, 10 over six consecutive floors, so every
 * floor shows a window of two or three Gem_ codes. Up to two Ore_Low_ codes sit beside them, and
 * their numbers add up to 10 on every floor from 1 to 27. Floor areas come from NomalMine, which
 * adds none.
 */
using UnityEngine;

/// <summary>
/// Inherits all behaviour from NomalMine and supplies only the name and the ore table.
/// </summary>
public class JewerlyMine : NomalMine
{
	/// <summary>
	/// Empty; the NomalMine base constructor runs first.
	/// </summary>
	public JewerlyMine()
	{
	}

	/// <summary>
	/// Returns a fixed Korean-language string literal as the world name.
	/// </summary>
	public override string GetWorldName()
	{
		return "보석 광산";
	}

	/// <summary>
	/// Every call passes a floor, an ore code and a number. The floors are filled in ascending
	/// order from 1 through 36, with no floor skipped.
	/// </summary>
	protected override void SetOresEachFloor()
	{
		// Floor 1 opens with Gem_LemonCristal at 70, outside the six-floor run the later gems
		// follow; with the 30 and 10 after it, the floor totals 110.
		AddOreDropRate(1, CodeBook_OreName.Gem_LemonCristal, 70);
		AddOreDropRate(1, CodeBook_OreName.Gem_Bocsite, 30);
		AddOreDropRate(1, CodeBook_OreName.Ore_Low_Emerald_S, 10);
		// From floor 2 on, even floors read 30/60/10 and odd floors 10/60/30 across their three
		// gems. The 10 on an even floor is always a gem new to the table, here Gem_Emerald.
		AddOreDropRate(2, CodeBook_OreName.Gem_LemonCristal, 30);
		AddOreDropRate(2, CodeBook_OreName.Gem_Bocsite, 60);
		AddOreDropRate(2, CodeBook_OreName.Gem_Emerald, 10);
		AddOreDropRate(2, CodeBook_OreName.Ore_Low_Emerald_S, 10);
		// Ore_Low_Sapphier_S first appears here at 1 and rises by one per floor while
		// Ore_Low_Emerald_S falls by one, so the pair adds to 10 through floor 11.
		AddOreDropRate(3, CodeBook_OreName.Gem_LemonCristal, 10);
		AddOreDropRate(3, CodeBook_OreName.Gem_Bocsite, 60);
		AddOreDropRate(3, CodeBook_OreName.Gem_Emerald, 30);
		AddOreDropRate(3, CodeBook_OreName.Ore_Low_Emerald_S, 9);
		AddOreDropRate(3, CodeBook_OreName.Ore_Low_Sapphier_S, 1);
		// Gem_Bocsite ends its numbers 30, 60, 60, 30, 10 on floor 5, while Gem_Emerald's full run
		// is 10, 30, 60, 60, 30, 10 over floors 2 to 7.
		AddOreDropRate(4, CodeBook_OreName.Gem_Bocsite, 30);
		AddOreDropRate(4, CodeBook_OreName.Gem_Emerald, 60);
		AddOreDropRate(4, CodeBook_OreName.Gem_Sapphier, 10);
		AddOreDropRate(4, CodeBook_OreName.Ore_Low_Emerald_S, 8);
		AddOreDropRate(4, CodeBook_OreName.Ore_Low_Sapphier_S, 2);
		AddOreDropRate(5, CodeBook_OreName.Gem_Bocsite, 10);
		AddOreDropRate(5, CodeBook_OreName.Gem_Emerald, 60);
		AddOreDropRate(5, CodeBook_OreName.Gem_Sapphier, 30);
		AddOreDropRate(5, CodeBook_OreName.Ore_Low_Emerald_S, 7);
		AddOreDropRate(5, CodeBook_OreName.Ore_Low_Sapphier_S, 3);
		// Floor 6 adds up as 30 + 60 + 10 + 6 + 4 = 110, the same total as every floor up to 27.
		AddOreDropRate(6, CodeBook_OreName.Gem_Emerald, 30);
		AddOreDropRate(6, CodeBook_OreName.Gem_Sapphier, 60);
		AddOreDropRate(6, CodeBook_OreName.Gem_Ruby, 10);
		AddOreDropRate(6, CodeBook_OreName.Ore_Low_Emerald_S, 6);
		AddOreDropRate(6, CodeBook_OreName.Ore_Low_Sapphier_S, 4);
		AddOreDropRate(7, CodeBook_OreName.Gem_Emerald, 10);
		AddOreDropRate(7, CodeBook_OreName.Gem_Sapphier, 60);
		AddOreDropRate(7, CodeBook_OreName.Gem_Ruby, 30);
		AddOreDropRate(7, CodeBook_OreName.Ore_Low_Emerald_S, 5);
		AddOreDropRate(7, CodeBook_OreName.Ore_Low_Sapphier_S, 5);
		AddOreDropRate(8, CodeBook_OreName.Gem_Sapphier, 30);
		AddOreDropRate(8, CodeBook_OreName.Gem_Ruby, 60);
		AddOreDropRate(8, CodeBook_OreName.Gem_YellowSapphier, 10);
		AddOreDropRate(8, CodeBook_OreName.Ore_Low_Emerald_S, 4);
		AddOreDropRate(8, CodeBook_OreName.Ore_Low_Sapphier_S, 6);
		// Check for floor 9: 10 + 60 + 30 + 3 + 7 = 110.
		AddOreDropRate(9, CodeBook_OreName.Gem_Sapphier, 10);
		AddOreDropRate(9, CodeBook_OreName.Gem_Ruby, 60);
		AddOreDropRate(9, CodeBook_OreName.Gem_YellowSapphier, 30);
		AddOreDropRate(9, CodeBook_OreName.Ore_Low_Emerald_S, 3);
		AddOreDropRate(9, CodeBook_OreName.Ore_Low_Sapphier_S, 7);
		AddOreDropRate(10, CodeBook_OreName.Gem_Ruby, 30);
		AddOreDropRate(10, CodeBook_OreName.Gem_YellowSapphier, 60);
		AddOreDropRate(10, CodeBook_OreName.Gem_Diamond, 10);
		AddOreDropRate(10, CodeBook_OreName.Ore_Low_Emerald_S, 2);
		AddOreDropRate(10, CodeBook_OreName.Ore_Low_Sapphier_S, 8);
		AddOreDropRate(11, CodeBook_OreName.Gem_Ruby, 10);
		AddOreDropRate(11, CodeBook_OreName.Gem_YellowSapphier, 60);
		AddOreDropRate(11, CodeBook_OreName.Gem_Diamond, 30);
		AddOreDropRate(11, CodeBook_OreName.Ore_Low_Emerald_S, 1);
		AddOreDropRate(11, CodeBook_OreName.Ore_Low_Sapphier_S, 9);
		// Ore_Low_Emerald_S ended on floor 11, so Ore_Low_Sapphier_S alone holds 10 on floors 12
		// and 13.
		AddOreDropRate(12, CodeBook_OreName.Gem_YellowSapphier, 30);
		AddOreDropRate(12, CodeBook_OreName.Gem_Diamond, 60);
		AddOreDropRate(12, CodeBook_OreName.Gem_PinkDiamond, 10);
		AddOreDropRate(12, CodeBook_OreName.Ore_Low_Sapphier_S, 10);
		AddOreDropRate(13, CodeBook_OreName.Gem_YellowSapphier, 10);
		AddOreDropRate(13, CodeBook_OreName.Gem_Diamond, 60);
		AddOreDropRate(13, CodeBook_OreName.Gem_PinkDiamond, 30);
		AddOreDropRate(13, CodeBook_OreName.Ore_Low_Sapphier_S, 10);
		// Ore_Low_Ruby_S begins here at 1 and takes over from Ore_Low_Sapphier_S one step per
		// floor, so the pair again sums to 10 through floor 22.
		AddOreDropRate(14, CodeBook_OreName.Gem_Diamond, 30);
		AddOreDropRate(14, CodeBook_OreName.Gem_PinkDiamond, 60);
		AddOreDropRate(14, CodeBook_OreName.Gem_DarkCristal, 10);
		AddOreDropRate(14, CodeBook_OreName.Ore_Low_Sapphier_S, 9);
		AddOreDropRate(14, CodeBook_OreName.Ore_Low_Ruby_S, 1);
		AddOreDropRate(15, CodeBook_OreName.Gem_Diamond, 10);
		AddOreDropRate(15, CodeBook_OreName.Gem_PinkDiamond, 60);
		AddOreDropRate(15, CodeBook_OreName.Gem_DarkCristal, 30);
		AddOreDropRate(15, CodeBook_OreName.Ore_Low_Sapphier_S, 8);
		AddOreDropRate(15, CodeBook_OreName.Ore_Low_Ruby_S, 2);
		AddOreDropRate(16, CodeBook_OreName.Gem_PinkDiamond, 30);
		AddOreDropRate(16, CodeBook_OreName.Gem_DarkCristal, 60);
		AddOreDropRate(16, CodeBook_OreName.Gem_Adamantium, 10);
		AddOreDropRate(16, CodeBook_OreName.Ore_Low_Sapphier_S, 7);
		AddOreDropRate(16, CodeBook_OreName.Ore_Low_Ruby_S, 3);
		AddOreDropRate(17, CodeBook_OreName.Gem_PinkDiamond, 10);
		AddOreDropRate(17, CodeBook_OreName.Gem_DarkCristal, 60);
		AddOreDropRate(17, CodeBook_OreName.Gem_Adamantium, 30);
		AddOreDropRate(17, CodeBook_OreName.Ore_Low_Sapphier_S, 6);
		AddOreDropRate(17, CodeBook_OreName.Ore_Low_Ruby_S, 4);
		AddOreDropRate(18, CodeBook_OreName.Gem_DarkCristal, 30);
		AddOreDropRate(18, CodeBook_OreName.Gem_Adamantium, 60);
		AddOreDropRate(18, CodeBook_OreName.Gem_Amethyst, 10);
		AddOreDropRate(18, CodeBook_OreName.Ore_Low_Sapphier_S, 5);
		AddOreDropRate(18, CodeBook_OreName.Ore_Low_Ruby_S, 5);
		AddOreDropRate(19, CodeBook_OreName.Gem_DarkCristal, 10);
		AddOreDropRate(19, CodeBook_OreName.Gem_Adamantium, 60);
		AddOreDropRate(19, CodeBook_OreName.Gem_Amethyst, 30);
		AddOreDropRate(19, CodeBook_OreName.Ore_Low_Sapphier_S, 4);
		AddOreDropRate(19, CodeBook_OreName.Ore_Low_Ruby_S, 6);
		// Each run lasts six floors, so Gem_Adamantium, which entered on floor 16, has its last
		// entry on floor 21.
		AddOreDropRate(20, CodeBook_OreName.Gem_Adamantium, 30);
		AddOreDropRate(20, CodeBook_OreName.Gem_Amethyst, 60);
		AddOreDropRate(20, CodeBook_OreName.Gem_BloodStone, 10);
		AddOreDropRate(20, CodeBook_OreName.Ore_Low_Sapphier_S, 3);
		AddOreDropRate(20, CodeBook_OreName.Ore_Low_Ruby_S, 7);
		AddOreDropRate(21, CodeBook_OreName.Gem_Adamantium, 10);
		AddOreDropRate(21, CodeBook_OreName.Gem_Amethyst, 60);
		AddOreDropRate(21, CodeBook_OreName.Gem_BloodStone, 30);
		AddOreDropRate(21, CodeBook_OreName.Ore_Low_Sapphier_S, 2);
		AddOreDropRate(21, CodeBook_OreName.Ore_Low_Ruby_S, 8);
		AddOreDropRate(22, CodeBook_OreName.Gem_Amethyst, 30);
		AddOreDropRate(22, CodeBook_OreName.Gem_BloodStone, 60);
		AddOreDropRate(22, CodeBook_OreName.Gem_Tapite, 10);
		AddOreDropRate(22, CodeBook_OreName.Ore_Low_Sapphier_S, 1);
		AddOreDropRate(22, CodeBook_OreName.Ore_Low_Ruby_S, 9);
		// From floor 23 to 27, Ore_Low_Ruby_S alone holds 10.
		AddOreDropRate(23, CodeBook_OreName.Gem_Amethyst, 10);
		AddOreDropRate(23, CodeBook_OreName.Gem_BloodStone, 60);
		AddOreDropRate(23, CodeBook_OreName.Gem_Tapite, 30);
		AddOreDropRate(23, CodeBook_OreName.Ore_Low_Ruby_S, 10);
		AddOreDropRate(24, CodeBook_OreName.Gem_BloodStone, 30);
		AddOreDropRate(24, CodeBook_OreName.Gem_Tapite, 60);
		AddOreDropRate(24, CodeBook_OreName.Gem_Vibranium, 10);
		AddOreDropRate(24, CodeBook_OreName.Ore_Low_Ruby_S, 10);
		AddOreDropRate(25, CodeBook_OreName.Gem_BloodStone, 10);
		AddOreDropRate(25, CodeBook_OreName.Gem_Tapite, 60);
		AddOreDropRate(25, CodeBook_OreName.Gem_Vibranium, 30);
		AddOreDropRate(25, CodeBook_OreName.Ore_Low_Ruby_S, 10);
		AddOreDropRate(26, CodeBook_OreName.Gem_Tapite, 30);
		AddOreDropRate(26, CodeBook_OreName.Gem_Vibranium, 60);
		AddOreDropRate(26, CodeBook_OreName.Gem_Mano, 10);
		AddOreDropRate(26, CodeBook_OreName.Ore_Low_Ruby_S, 10);
		AddOreDropRate(27, CodeBook_OreName.Gem_Tapite, 10);
		AddOreDropRate(27, CodeBook_OreName.Gem_Vibranium, 60);
		AddOreDropRate(27, CodeBook_OreName.Gem_Mano, 30);
		AddOreDropRate(27, CodeBook_OreName.Ore_Low_Ruby_S, 10);
		// Floors 28 to 36 list gems only, so their numbers add up to 100 instead of 110.
		AddOreDropRate(28, CodeBook_OreName.Gem_Vibranium, 30);
		AddOreDropRate(28, CodeBook_OreName.Gem_Mano, 60);
		AddOreDropRate(28, CodeBook_OreName.Gem_Banadium, 10);
		AddOreDropRate(29, CodeBook_OreName.Gem_Vibranium, 10);
		AddOreDropRate(29, CodeBook_OreName.Gem_Mano, 60);
		AddOreDropRate(29, CodeBook_OreName.Gem_Banadium, 30);
		AddOreDropRate(30, CodeBook_OreName.Gem_Mano, 30);
		AddOreDropRate(30, CodeBook_OreName.Gem_Banadium, 60);
		AddOreDropRate(30, CodeBook_OreName.Gem_MoonStone, 10);
		AddOreDropRate(31, CodeBook_OreName.Gem_Mano, 10);
		AddOreDropRate(31, CodeBook_OreName.Gem_Banadium, 60);
		AddOreDropRate(31, CodeBook_OreName.Gem_MoonStone, 30);
		AddOreDropRate(32, CodeBook_OreName.Gem_Banadium, 30);
		AddOreDropRate(32, CodeBook_OreName.Gem_MoonStone, 60);
		AddOreDropRate(32, CodeBook_OreName.Gem_Uru, 10);
		AddOreDropRate(33, CodeBook_OreName.Gem_Banadium, 10);
		AddOreDropRate(33, CodeBook_OreName.Gem_MoonStone, 60);
		AddOreDropRate(33, CodeBook_OreName.Gem_Uru, 30);
		// Gem_Fantagy enters here at 10, the last gem added to the table.
		AddOreDropRate(34, CodeBook_OreName.Gem_MoonStone, 30);
		AddOreDropRate(34, CodeBook_OreName.Gem_Uru, 60);
		AddOreDropRate(34, CodeBook_OreName.Gem_Fantagy, 10);
		AddOreDropRate(35, CodeBook_OreName.Gem_MoonStone, 10);
		AddOreDropRate(35, CodeBook_OreName.Gem_Uru, 60);
		AddOreDropRate(35, CodeBook_OreName.Gem_Fantagy, 30);
		// The last floor keeps just two gems, Gem_Uru at 30 and Gem_Fantagy at 70. This mirrors
		// the 70/30 split of floor 1 but has no Ore_Low_ code.
		AddOreDropRate(36, CodeBook_OreName.Gem_Uru, 30);
		AddOreDropRate(36, CodeBook_OreName.Gem_Fantagy, 70);
	}
}
