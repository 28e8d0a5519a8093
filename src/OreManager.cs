/*
 * Builds a lookup of ore data keyed by ore code. The constructor registers each ore's prefab path
 * with JObject_Manager.instance and sorts the codes into two lists: a static mission list shared
 * by every instance, and a per-instance gemstone list. It then calls SetOreList, which puts one
 * OreDataBlank of the small model type into the map for each listed code; GetOreData reads that
 * map. SetOreList fills the map through Dictionary.Add and never clears it first. So a code that
 * sits in both lists, or a second SetOreList call on the same instance, throws ArgumentException.
 */
using System.Collections.Generic;

public class OreManager {
	/// <summary>
	/// Set to a new OreDataBook on each SetOreList call.
	/// </summary>
	private OreDataBook oreDataBook;
	/// <summary>
	/// Holds at most one entry per code, because entries arrive only through Add.
	/// </summary>
	private Dictionary<string, OreData> oreDataMap = new Dictionary<string, OreData>();

	//광물 리스트
	public static List<string> oreListMission = new List<string>();

	/// <summary>
	/// Unlike the static mission list, this list has no duplicate check. A gemstone code registered
	/// twice appears twice, and SetOreList then throws on the second Add.
	/// </summary>
	private List<string> oreListGemstone = new List<string>();

	/// <summary>
	/// Registration order sets the order of both lists, and so the order in which SetOreList adds
	/// entries. JObject_Manager.instance must already exist, because every registration
	/// dereferences it.
	/// </summary>
	public OreManager () {
		#region "임무용 광물"
		// Each mission ore gets a prefab path under World/Prefab/NewOre. The code string is the
		// key later used by GetOreData.
		RegisterOre (CodeBook_OreName.Stone_Stone, "World/Prefab/NewOre/Stone_Stone");
		RegisterOre (CodeBook_OreName.Stone_Coal, "World/Prefab/NewOre/Stone_Coal");
		RegisterOre (CodeBook_OreName.Stone_Lead, "World/Prefab/NewOre/Stone_Lead");
		RegisterOre (CodeBook_OreName.Stone_Quartz, "World/Prefab/NewOre/Stone_Quartz");
		RegisterOre (CodeBook_OreName.Stone_Iron, "World/Prefab/NewOre/Stone_Iron");
		RegisterOre (CodeBook_OreName.Stone_Bronze, "World/Prefab/NewOre/Stone_Bronze");
		RegisterOre (CodeBook_OreName.Stone_Mithril, "World/Prefab/NewOre/Stone_Mithril");
		RegisterOre (CodeBook_OreName.Stone_Amber, "World/Prefab/NewOre/Stone_Adamantium");
		RegisterOre (CodeBook_OreName.Stone_JangMi, "World/Prefab/NewOre/Stone_JangMi");
		RegisterOre (CodeBook_OreName.Stone_Jade, "World/Prefab/NewOre/Stone_Jade");
		RegisterOre (CodeBook_OreName.Stone_Opal, "World/Prefab/NewOre/Stone_Opal");
		RegisterOre (CodeBook_OreName.Stone_Silver, "World/Prefab/NewOre/Stone_Silver");
		RegisterOre (CodeBook_OreName.Stone_Gold, "World/Prefab/NewOre/Stone_Gold");
		RegisterOre (CodeBook_OreName.Stone_Platinum, "World/Prefab/NewOre/Stone_Platinum");
		RegisterOre (CodeBook_OreName.Stone_Orihalcon, "World/Prefab/NewOre/Stone_Orihalcon");
		RegisterOre (CodeBook_OreName.Stone_Peridot, "World/Prefab/NewOre/Stone_Uranium");
		RegisterOre (CodeBook_OreName.Stone_Ganet, "World/Prefab/NewOre/Stone_Ganet");
		RegisterOre (CodeBook_OreName.Stone_Topaz, "World/Prefab/NewOre/Stone_Topaz");
		RegisterOre (CodeBook_OreName.Stone_AcuaMarine, "World/Prefab/NewOre/Stone_AcuaMarine");
		RegisterOre (CodeBook_OreName.Gem_LemonCristal, "World/Prefab/NewOre/Gem_LemonCristal");
		RegisterOre (CodeBook_OreName.Gem_Bocsite, "World/Prefab/NewOre/Gem_Bocsite");
		RegisterOre (CodeBook_OreName.Gem_Emerald, "World/Prefab/NewOre/Gem_Emerald");
		RegisterOre (CodeBook_OreName.Gem_Sapphier, "World/Prefab/NewOre/Gem_Sapphier");
		RegisterOre (CodeBook_OreName.Gem_Ruby, "World/Prefab/NewOre/Gem_Ruby");
		RegisterOre (CodeBook_OreName.Gem_YellowSapphier, "World/Prefab/NewOre/Gem_YellowSapphier");
		RegisterOre (CodeBook_OreName.Gem_Diamond, "World/Prefab/NewOre/Gem_Diamond");
		RegisterOre (CodeBook_OreName.Gem_PinkDiamond, "World/Prefab/NewOre/Gem_PinkDiamond");
		RegisterOre (CodeBook_OreName.Gem_DarkCristal, "World/Prefab/NewOre/Gem_DarkCristal");
		RegisterOre (CodeBook_OreName.Gem_Adamantium, "World/Prefab/NewOre/Gem_Benitoite");
		RegisterOre (CodeBook_OreName.Gem_Amethyst, "World/Prefab/NewOre/Gem_Amethyst");
		RegisterOre (CodeBook_OreName.Gem_BloodStone, "World/Prefab/NewOre/Gem_BloodStone");
		RegisterOre (CodeBook_OreName.Gem_Tapite, "World/Prefab/NewOre/Gem_Tapite");
		RegisterOre (CodeBook_OreName.Gem_Vibranium, "World/Prefab/NewOre/Gem_Vibranium");
		RegisterOre (CodeBook_OreName.Gem_Mano, "World/Prefab/NewOre/Gem_Mano");
		RegisterOre (CodeBook_OreName.Gem_Banadium, "World/Prefab/NewOre/Gem_Banadium");
		RegisterOre (CodeBook_OreName.Gem_Uru, "World/Prefab/NewOre/Gem_Uru");
		RegisterOre (CodeBook_OreName.Gem_MoonStone, "World/Prefab/NewOre/Gem_MoonStone");
		RegisterOre (CodeBook_OreName.Gem_Fantagy, "World/Prefab/NewOre/Gem_Fantagy");
		#endregion

		#region "보석 광물"
		// Gemstone ores are registered in _S, _M and _B variants per material. Each variant has
		// its own code and its own prefab under World/Prefab/Ore.
		RegisterOreGem (CodeBook_OreName.Ore_Low_Bronze_S, "World/Prefab/Ore/Bronze_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Bronze_M, "World/Prefab/Ore/Bronze_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Bronze_B, "World/Prefab/Ore/Bronze_B");

		RegisterOreGem (CodeBook_OreName.Ore_Low_Iron_S, "World/Prefab/Ore/Iron_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Iron_M, "World/Prefab/Ore/Iron_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Iron_B, "World/Prefab/Ore/Iron_B");

		RegisterOreGem (CodeBook_OreName.Ore_Low_Silver_S, "World/Prefab/Ore/Silver_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Silver_M, "World/Prefab/Ore/Silver_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Silver_B, "World/Prefab/Ore/Silver_B");

		RegisterOreGem (CodeBook_OreName.Ore_Low_Amethyst_S, "World/Prefab/Ore/Amethyst_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Amethyst_M, "World/Prefab/Ore/Amethyst_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Amethyst_B, "World/Prefab/Ore/Amethyst_B");

		RegisterOreGem (CodeBook_OreName.Ore_Low_Gold_S, "World/Prefab/Ore/Gold_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Gold_M, "World/Prefab/Ore/Gold_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Gold_B, "World/Prefab/Ore/Gold_B");

		RegisterOreGem (CodeBook_OreName.Ore_Low_Emerald_S, "World/Prefab/Ore/Emerald_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Emerald_M, "World/Prefab/Ore/Emerald_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Emerald_B, "World/Prefab/Ore/Emerald_B");

		RegisterOreGem (CodeBook_OreName.Ore_Low_Sapphier_S, "World/Prefab/Ore/Sapphier_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Sapphier_M, "World/Prefab/Ore/Sapphier_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Sapphier_B, "World/Prefab/Ore/Sapphier_B");

		RegisterOreGem (CodeBook_OreName.Ore_Low_Ruby_S, "World/Prefab/Ore/Ruby_S");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Ruby_M, "World/Prefab/Ore/Ruby_M");
		RegisterOreGem (CodeBook_OreName.Ore_Low_Ruby_B, "World/Prefab/Ore/Ruby_B");
		#endregion

		// Runs after both regions, so both lists are complete. The mission list is static and may
		// already hold codes from an earlier OreManager; those codes also go into this instance's
		// map.
		SetOreList ();
	}

	/// <summary>
	/// Returns the shared static list itself, not a copy, so a caller that changes it changes what
	/// every OreManager sees.
	/// </summary>
	public static List<string> GetOreList () {
		return oreListMission;
	}

	/// <summary>
	/// Mission codes are added first and gemstone codes second, each in list order. Each entry is
	/// an OreDataBlank built from the small model type and the code.
	/// </summary>
	public void SetOreList () {
		oreDataBook = new OreDataBook ();

		//퀘스트용 광물데이터 넣어주는곳.
		for (int i = 0; i < oreListMission.Count; i++) {
			this.Add (oreListMission [i], new OreDataBlank (CodeBook_OreModel.OreTypeSmall, oreListMission [i]));
		}

		//보석광물용 광물 데이터 넣어주는 곳.
		for (int i = 0; i < oreListGemstone.Count; i++) {
			this.Add (oreListGemstone [i], new OreDataBlank (CodeBook_OreModel.OreTypeSmall, oreListGemstone [i]));
		}
	}

	/// <summary>
	/// Follows Dictionary.Add: a code already present throws ArgumentException, and a null code
	/// throws ArgumentNullException.
	/// </summary>
	public void Add (string oreName, OreData oreData) {
		oreDataMap.Add (oreName, oreData);
	}

	/// <summary>
	/// A missing code is logged to the Unity console and yields null, so callers must check the
	/// result. A null code throws from ContainsKey.
	/// </summary>
	public OreData GetOreData (string oreCode) {
		if (oreDataMap.ContainsKey (oreCode)) {
			return oreDataMap [oreCode];
		} else {
			UnityEngine.Debug.Log ("찾는 광물 데이터가 없습니다. " + oreCode);
		}
		return null;
	}

	/// <summary>
	/// Adds the name once to the static mission list, which is shared by every instance and never
	/// cleared here.
	/// </summary>
	private void RegisterOre (string oreName, string path) {
		JObject_Manager.instance.RegisterPrefabPath (oreName, path);
		if (!oreListMission.Contains (oreName))
			oreListMission.Add (oreName);
	}

	/// <summary>
	/// Appends without checking for duplicates, unlike RegisterOre.
	/// </summary>
	private void RegisterOreGem (string oreName, string path) {
		JObject_Manager.instance.RegisterPrefabPath (oreName, path);
		oreListGemstone.Add (oreName);
	}
}
