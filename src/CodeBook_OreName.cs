/*
 * Name strings for stones, gems and graded ores, plus an Awake hook that registers four prefab
 * keys with JObject_Manager: the three ore models and the treasure box. Most fields are plain text
 * constants. TreasureBox is also used as a pool key, so its text is what JObject_Manager stores
 * against the treasure box path. Awake dereferences JObject_Manager.instance, so the manager has
 * to be set before this component wakes.
 */
using UnityEngine;

public class CodeBook_OreName : MonoBehaviour
{
    /// <summary>
    /// Stone_ and Gem_ fields are unrelated text constants; their values, not the field names, are
    /// what any comparison or display would see.
    /// </summary>
    public static readonly string Stone_Stone = "돌";
    public static readonly string Stone_Coal = "석탄";
    public static readonly string Stone_Lead = "납";
    public static readonly string Stone_Quartz = "석영";
    public static readonly string Stone_Iron = "철";
    public static readonly string Stone_Bronze = "구리";

    public static readonly string Stone_Jade = "옥";
    public static readonly string Stone_Amber = "호박석";
    public static readonly string Stone_Peridot = "페리도트";
    public static readonly string Stone_JangMi = "장미석";
    public static readonly string Stone_Orihalcon = "오리할콘";

    public static readonly string Stone_Silver = "은";
    public static readonly string Stone_Gold = "금";
    public static readonly string Stone_Platinum = "백금";
    public static readonly string Stone_Mithril = "미스릴";
    public static readonly string Stone_Opal = "오팔";

    public static readonly string Stone_Ganet = "가넷";
    public static readonly string Stone_Topaz = "토파즈";
    public static readonly string Stone_AcuaMarine = "아쿠아마린";

    public static readonly string Gem_DarkCristal = "흑수정";
    public static readonly string Gem_Bocsite = "보크사이트";
    public static readonly string Gem_LemonCristal = "레몬수정";

    public static readonly string Gem_Amethyst = "자수정";
    public static readonly string Gem_Emerald = "에메랄드";
    public static readonly string Gem_Sapphier = "사파이어";
    public static readonly string Gem_YellowSapphier = "옐로우 사파이어";
    public static readonly string Gem_Ruby = "루비";

    public static readonly string Gem_Diamond = "다이아몬드";
    public static readonly string Gem_PinkDiamond = "핑크다이아몬드";
    public static readonly string Gem_BloodStone = "혈석";
    public static readonly string Gem_Adamantium = "아다만티움";
    public static readonly string Gem_Vibranium = "비브라늄";

    public static readonly string Gem_Mano = "마노";
    public static readonly string Gem_Banadium = "바나듐";
    public static readonly string Gem_Uru = "우르";
    public static readonly string Gem_Tapite = "타파이트";
    public static readonly string Gem_MoonStone = "문스톤";

    public static readonly string Gem_Fantagy = "판타지 젬";

    /// <summary>
    /// Each Ore_Low_ material has three entries with suffixes _S, _M and _B, whose values share the
    /// material word and differ only in the leading grade word.
    /// </summary>
    public static readonly string Ore_Low_Bronze_S = "하급 브론즈";
    public static readonly string Ore_Low_Bronze_M = "중급 브론즈";
    public static readonly string Ore_Low_Bronze_B = "고급 브론즈";

    public static readonly string Ore_Low_Iron_S = "하급 철";
    public static readonly string Ore_Low_Iron_M = "중급 철";
    public static readonly string Ore_Low_Iron_B = "고급 철";

    public static readonly string Ore_Low_Silver_S = "하급 실버";
    public static readonly string Ore_Low_Silver_M = "중급 실버";
    public static readonly string Ore_Low_Silver_B = "고급 실버";

    public static readonly string Ore_Low_Gold_S = "하급 골드";
    public static readonly string Ore_Low_Gold_M = "중급 골드";
    public static readonly string Ore_Low_Gold_B = "고급 골드";

    public static readonly string Ore_Low_Amethyst_S = "하급 자수정";
    public static readonly string Ore_Low_Amethyst_M = "중급 자수정";
    public static readonly string Ore_Low_Amethyst_B = "고급 자수정";

    public static readonly string Ore_Low_Emerald_S = "하급 에메랄드";
    public static readonly string Ore_Low_Emerald_M = "중급 에메랄드";
    public static readonly string Ore_Low_Emerald_B = "고급 에메랄드";

    public static readonly string Ore_Low_Sapphier_S = "하급 사파이어";
    public static readonly string Ore_Low_Sapphier_M = "중급 사파이어";
    public static readonly string Ore_Low_Sapphier_B = "고급 사파이어";

    public static readonly string Ore_Low_Ruby_S = "하급 루비";
    public static readonly string Ore_Low_Ruby_M = "중급 루비";
    public static readonly string Ore_Low_Ruby_B = "고급 루비";

    /// <summary>
    /// This value doubles as the pool key registered in Awake, so changing its text changes the key
    /// needed to fetch the treasure box.
    /// </summary>
    public static readonly string TreasureBox = "보물상자";

    /// <summary>
    /// Registering in Awake puts the keys in place before any Start in the scene runs, so objects
    /// can fetch these prefabs from their own Start onward.
    /// </summary>
    private void Awake()
    {
        JObject_Manager manager = JObject_Manager.instance;
        // Ore keys come from CodeBook_OreModel, while the treasure box key is this class's own
        // TreasureBox string.
        manager.RegisterPrefabPath(CodeBook_OreModel.OreTypeSmall, "World/Prefab/Ore/OreSmall");
        manager.RegisterPrefabPath(CodeBook_OreModel.OreTypeMiddle, "World/Prefab/Ore/OreMiddle");
        manager.RegisterPrefabPath(CodeBook_OreModel.OreTypeBig, "World/Prefab/Ore/OreBig");
        manager.RegisterPrefabPath(CodeBook_OreName.TreasureBox, "World/Prefab/Treasure/TreasureBox");
    }
}
