/*
 * Gives its own Text component to the account manager in Awake so the gem stone count can be
 * written there, and logs the link.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextGemStone : MonoBehaviour
{
    private void Awake()
    {
        Player_Manager.instance.account_Manager.SetTextGemStone(GetComponent<Text>());
        Debug.Log("-- Link UI_GemStone --");
    }
}
