/*
 * Rotates its object about the Y axis each frame at 600 degrees per second, or 3000 in a frame
 * where the shared boost flag was set, and places pooled effects either on the object or at a
 * collision point.
 */
using UnityEngine;

public class Spin : MonoBehaviour {

    public static bool boost = false;

    void Update()
    {
        int spinSpeed = 600;
        if (boost)
        {
            spinSpeed = 3000;
        }
        transform.Rotate(0, spinSpeed * Time.deltaTime, 0);
        // Boost is static and cleared after each rotation, so it must be set again every frame,
        // and the first Spin to update clears it for the rest.
        boost = false;
    }

    protected Effect_Prefab GetEffectToChild(string effectName)
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(effectName).GetComponent<Effect_Prefab>();

        var pos = transform.position;
        // Sets the effect 3 units above this object, then parents it so it turns with the spin.
        pos.y += 3;
        effect.transform.position = pos;
        effect.transform.rotation = transform.rotation;
        effect.transform.parent = transform;
        return effect;
    }

    void HandleEffect(Collision collision)
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Spark).GetComponent<Effect_Prefab>();

        var pos = collision.contacts[0].point;
        effect.gameObject.transform.position = pos;
        effect.ActiveEffect(1f, 1f);
    }
}
