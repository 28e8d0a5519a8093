/*
 * Gives its own Text component to the account manager in Awake so the money amount can be written
 * there, and logs the link.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextMoney : MonoBehaviour
{
    private void Awake()
    {
        Player_Manager.instance.account_Manager.SetTextMoney(GetComponent<Text>());
        Debug.Log("-- Link UI_Money --");
    }
}
