/*
 * String keys for area prefabs. DungeonHunter_Effects registers each key with JObject_Manager
 * against a path under World/Prefab/Area whose file name equals the key, so the key is what
 * callers pass to fetch an area. A new area needs both a field here and a registration line there,
 * or fetching it by key cannot find a prefab.
 */
using UnityEngine;

public class CodeBook_Area : MonoBehaviour
{
    /// <summary>
    /// Pool key for the AreaPotal prefab; its value equals its field name, like every key in this
    /// class.
    /// </summary>
    public static readonly string AreaPotal = "AreaPotal";

    public static readonly string Area0000 = "Area0000";

    /// <summary>
    /// Numbered areas come in four groups of six, 0101 to 0106 through 0401 to 0406, beside the
    /// standalone 0000 and 0909 keys.
    /// </summary>
    public static readonly string Area0101 = "Area0101";
    public static readonly string Area0102 = "Area0102";
    public static readonly string Area0103 = "Area0103";
    public static readonly string Area0104 = "Area0104";
    public static readonly string Area0105 = "Area0105";
    public static readonly string Area0106 = "Area0106";

    public static readonly string Area0201 = "Area0201";
    public static readonly string Area0202 = "Area0202";
    public static readonly string Area0203 = "Area0203";
    public static readonly string Area0204 = "Area0204";
    public static readonly string Area0205 = "Area0205";
    public static readonly string Area0206 = "Area0206";

    public static readonly string Area0301 = "Area0301";
    public static readonly string Area0302 = "Area0302";
    public static readonly string Area0303 = "Area0303";
    public static readonly string Area0304 = "Area0304";
    public static readonly string Area0305 = "Area0305";
    public static readonly string Area0306 = "Area0306";

    public static readonly string Area0401 = "Area0401";
    public static readonly string Area0402 = "Area0402";
    public static readonly string Area0403 = "Area0403";
    public static readonly string Area0404 = "Area0404";
    public static readonly string Area0405 = "Area0405";
    public static readonly string Area0406 = "Area0406";

    public static readonly string Area0909 = "Area0909";
}
