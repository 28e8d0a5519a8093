/*
 * Holds references to two particle systems; enabling the object does nothing further.
 */
using UnityEngine;

public class tmpEffect : MonoBehaviour {
    public ParticleSystem ps1;
    public ParticleSystem ps2;

    void OnEnable()
    {
    }
}
