/*
 * Keys for the small, middle and big ore prefabs, whose paths CodeBook_OreName registers in Awake.
 */
using UnityEngine;

public class CodeBook_OreModel : MonoBehaviour
{
    public static readonly string OreTypeSmall = "OreTypeSmall";
    public static readonly string OreTypeMiddle = "OreTypeMiddle";
    public static readonly string OreTypeBig = "OreTypeBig";
}
