/*
 * Shows the gold mine button as active and clickable only while the player holds a GoldMineTicket
 * blade item, and greys it out otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnGoldMineController : MonoBehaviour
{
    public Button btn;
    public Sprite Texture_Activate;
    public Sprite Texture_DeActivate;

    /// <summary>
    /// Ownership is checked here and in explicit UpdateUI calls only, so a ticket gained later
    /// needs another UpdateUI call.
    /// </summary>
    public void Start() {
        UpdateUI();
    }

    public void UpdateUI() {
        if (IsActivate()) {
            btn.image.sprite = Texture_Activate;
            btn.interactable = true;
        }
        else {
            btn.image.sprite = Texture_DeActivate;
            btn.interactable = false;
        }
    }

    public bool IsActivate() {
        if (Player_Manager.instance.IsContainBlade("GoldMineTicket")){
            return true;
        }
        else {
            return false;
        }
    }
}
