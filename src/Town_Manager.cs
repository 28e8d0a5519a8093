using UnityEngine;

/// <summary>
/// Kept across scenes: the town background, hidden while the player is in a mine or a dungeon.
/// </summary>
public class Town_Manager : MonoBehaviour
{
    public static Town_Manager instance = null;

    public GameObject background;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    public void ShowBackground(bool show)
    {
        background.SetActive(show);
    }
}
