/*
 * Keys for drop-item prefabs; DungeonHunter_Effects registers each one under World/Prefab/DropItem
 * with a file name identical to the key.
 */
using UnityEngine;

public class CodeBook_DropItem : MonoBehaviour
{
    public static readonly string CoinBronze = "CoinBronze";
    public static readonly string CoinSilver = "CoinSilver";
    public static readonly string CoinGold = "CoinGold";
    public static readonly string Money10000 = "Money10000";
    public static readonly string Money100000 = "Money100000";
    public static readonly string GemStone = "GemStone";
    public static readonly string SoulStone = "SoulStone";
}
