using UnityEngine;

/// <summary>
/// The player's hp bar, beside MP_Bar and Exp_Bar. Level_Manager only holds a reference to it.
/// </summary>
public class HP_Bar : MonoBehaviour
{
}
