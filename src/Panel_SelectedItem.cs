using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Compares the selected item with the equipped one side by side.
/// </summary>
public class Panel_SelectedItem : MonoBehaviour
{
    private Item selectedItem;
    private Item equipedItem;

    [Header("Panel_ItemInfoDetail")]
    public Panel_ItemInfoDetail panel_EquipedItem;
    public Panel_ItemInfoDetail panel_SelectedItem;

    [Header("Equip Button")]
    public Button btnEquip;

    [Header("Reinforce Button")]
    public Button reinforce;

    [Header("Close Button")]
    public Button btnClose;

    // Start is called before the first frame update
    void Start()
    {
        btnClose.onClick.AddListener(() => ClosePanel());
        btnEquip.onClick.AddListener(() => EquipItem());
    }

    /// <summary>
    /// The show flag is ignored; the panel is always activated.
    /// </summary>
    public void ShowPanel(bool show, Item item)
    {
        this.gameObject.SetActive(true);
        
        SetItem(item);
    }

    public void SetItem(Item item)
    {
        // The cast fails fast on a non-equipment item; the type value itself is not used.
        int type = ((Equipment_Item) item).GetItemType();
        selectedItem = item;

        // equipedItem is never assigned here, so the left panel is always shown empty.
        panel_EquipedItem.SetItem(equipedItem);
        panel_SelectedItem.SetItem(selectedItem);
    }

    private void EquipItem()
    {
        // 선택한 아이템 옵션 슬롯 제거
        // 착용중인 아이템 옵션 슬롯 제거
        panel_SelectedItem.ReturnOptions();
        // Both option lists are returned before SetItem rebuilds them, or rows would pile up.
        panel_EquipedItem.ReturnOptions();

        // 선택,착용 아이템 옵션 생성
        SetItem(selectedItem);

        // 착용중인 아이템 UI 업데이트

        // 장착한 아이템 UI업데이트

        // 능력치 UI업데이트

        GetEquipmentController().UpdateAll();
    }

    private void ClosePanel()
    {   
        panel_SelectedItem.ReturnOptions();
        panel_EquipedItem.ReturnOptions();
        this.gameObject.SetActive(false);
    }

    private UI_Equipment_Controller GetEquipmentController()
    {
        // Looks up the controller by the GameObject name "Equipment" each call; it throws if that
        // object is absent.
        return GameObject.Find("Equipment").GetComponent<UI_Equipment_Controller>();
    }
}
