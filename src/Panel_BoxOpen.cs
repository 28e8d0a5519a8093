/*
 * Popup that shows the item just taken from a box, with in-animations played on each activation.
 * Closing disables the close button, plays the out-animations, waits one second, then asks the
 * Shop controller to hide the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Panel_BoxOpen : MonoBehaviour
{
    [Header("Background & Popup")]
    public GUIAnimFREE panel_Background;
    public GUIAnimFREE panel_Popup;

    [Header("ItemSlot")]
    public Text txtItemName;
    public Slot_GetBoxItem slotItem;

    [Header("Button")]
    public Button btnOpen;
    public Button btnClose;

    // Start is called before the first frame update
    void Start()
    {
        btnOpen.onClick.AddListener(() => OpenOther());
        btnClose.onClick.AddListener(() => ClosePanel());
    }

    private void OnEnable()
    {
        panel_Background.PlayInAnims();
        panel_Popup.PlayInAnims();
        // Re-enabled on each activation because ClosePopup disables it, which blocks a second
        // close while the out-animation plays.
        btnClose.enabled = true;
    }

    public void SetItem(Item item)
    {
        txtItemName.text = item.GetItemName();

        slotItem.SetSlotItem(item);
    }

    private void OpenOther()
    {
    }

    private void ClosePanel()
    {
        StartCoroutine("ClosePopup");
    }

    private Shop_Controller GetShopController()
    {
        // Looks up the object named Shop on each call, so one with that name must exist in the
        // scene.
        return GameObject.Find("Shop").GetComponent<Shop_Controller>();
    }

    IEnumerator ClosePopup()
    {
        btnClose.enabled = false;
        panel_Background.PlayOutAnims();
        panel_Popup.PlayOutAnims();

        // The wait lets the out-animations play before the panel object is deactivated.
        yield return new WaitForSeconds(1.0f);

        // With false the shop only deactivates this panel and does not use the item argument.
        GetShopController().ShowPanelBox(false, null);
    }
}
