/*
 * Pool keys for effect prefabs, each value starting with "E_". DungeonHunter_Effects maps every
 * one of these keys to a prefab path, and Bullet and Effect_SwordStorm fetch their impact effects
 * from JObject_Manager by these keys. A key's text is what the pool stores, not the prefab's file
 * name.
 */
using UnityEngine;

public class CodeBook_Effect : MonoBehaviour
{
    public static readonly string Slash_Left = "E_Slash_Left";
    public static readonly string Slash_Right = "E_Slash_Right";
    public static readonly string Slash_Vertical = "E_Slash_Vertical";

    public static readonly string Spark = "E_Spark";
    public static readonly string Spark2 = "E_Spark2";

    public static readonly string Crash_Rock = "E_Crash_Rock";
    public static readonly string Boom = "E_Boom";

    public static readonly string Dash = "E_Dash";

    /// <summary>
    /// The key text and the registered file name need not match, as with E_T1 and
    /// Effect_Electric_T1.
    /// </summary>
    public static readonly string Electric_Type1 = "E_T1";

    public static readonly string Electric_EnergyGain = "E_EnergyGain";

    public static readonly string Blast = "E_Blast";

    public static readonly string Sword_Storm = "E_SwordStorm";

    public static readonly string LevelUP = "E_LevelUP";

    public static readonly string Thunder = "E_Thunder";

    public static readonly string Fire = "E_Fire";

    public static readonly string Bullet = "E_Bullet";

    public static readonly string BulletHit = "E_BulletHit";
}
