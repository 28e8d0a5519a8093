/*
 * Gives its own Text component to the account manager in Awake so the diamond count can be written
 * there, and logs the link.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextDiamond : MonoBehaviour
{
    private void Awake()
    {
        Player_Manager.instance.account_Manager.SetTextDiamond(GetComponent<Text>());
        Debug.Log("-- Link UI_Diamond --");
    }
}
