/*
 * Gives its own Text component to the level manager in Awake so the player level can be written
 * there, and logs the link.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextLevel : MonoBehaviour
{
    private void Awake()
    {
        Player_Manager.instance.level_Manager.SetTextLevel(GetComponent<Text>());
        Debug.Log("-- Link UI_Level --");
    }
}
