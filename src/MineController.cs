/*
 * Single instance kept across scene loads. Awake also deactivates it, so it starts hidden until
 * something enables it.
 */
using UnityEngine;

public class MineController : MonoBehaviour
{
    static public MineController instance = null;

    void Awake()
    {
        if (instance == null)
        { instance = this; }

        else if (instance != this)
        { Destroy(this.gameObject); }

        DontDestroyOnLoad(this.gameObject);
        this.gameObject.SetActive(false);
    }
}
