using System.Collections;
using UnityEngine;

/// <summary>
/// Refills mana every frame for as long as the object is enabled.
/// </summary>
public class EnergyRefiller : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(RefillEnergy());
    }

    /// <summary>
    /// Shared by every refiller; it is subtracted from the refill rate, so a value above the rate
    /// drains mana.
    /// </summary>
    public static int useMana;
    public static bool StopRefill = false;

    private IEnumerator RefillEnergy()
    {
        // Rate times the frame's time gives mana per second at any frame rate; with ManaRefill
        // level 2 (6 per second) and useMana 0, a 0.02 s frame adds 0.12.
        Player_Manager.instance.ability_Manager.AddMana((Player_Manager.instance.ability_Manager.GetManaRefill() - useMana) * Time.deltaTime);
        yield return null;
        StartCoroutine(RefillEnergy());
    }
}
