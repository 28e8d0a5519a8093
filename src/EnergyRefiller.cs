using System.Collections;
using UnityEngine;

/// <summary>
/// Refills mana every 0.032 seconds for as long as the object is enabled.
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
        // Rate times tick length gives mana per second; with ManaRefill level 2 (6 per second) and
        // useMana 0, each tick adds 0.192.
        Player_Manager.instance.ability_Manager.AddMana((Player_Manager.instance.ability_Manager.GetManaRefill() - useMana) * 0.032f);
        yield return new WaitForSeconds(0.032f);
        StartCoroutine(RefillEnergy());
    }
}
