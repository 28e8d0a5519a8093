/*
 * Gives its own Text component to the account manager in Awake so the soul stone count can be
 * written there, and logs the link.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextSoulStone : MonoBehaviour
{
    private void Awake()
    {
        Player_Manager.instance.account_Manager.SetTextSoulStone(GetComponent<Text>());
        Debug.Log("-- Link UI_SoulStone --");
    }
}
