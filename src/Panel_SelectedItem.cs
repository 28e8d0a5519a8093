using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Compares the selected item with the equipped one side by side.
/// </summary>
public class Panel_SelectedItem : MonoBehaviour
{
    private Item selectedItem;
    private Item equipedItem;
    private Reinforce_Manager reinforce_Manager = new Reinforce_Manager();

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
        reinforce.onClick.AddListener(() => ReinforceItem());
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
        // The cast fails fast on a non-equipment item; the equipped item of that type is shown
        // beside it.
        int type = ((Equipment_Item) item).GetItemType();
        selectedItem = item;
        equipedItem = Player_Manager.instance.equipment_Item_Manager.GetEquipedItem(type);

        panel_EquipedItem.SetItem(equipedItem);
        panel_SelectedItem.SetItem(selectedItem);
    }

    private void EquipItem()
    {
        Player_Manager.instance.equipment_Item_Manager.EquipItem((Equipment_Item) selectedItem);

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

    /// <summary>
    /// Pays the upgrade price of an item that can still level up, then rolls; a success levels it
    /// up. The views are rebuilt as after equipping.
    /// </summary>
    private void ReinforceItem()
    {
        Equipment_Item item = (Equipment_Item) selectedItem;
        if (item.IsCanUpgrade() && Player_Manager.instance.account_Manager.UseMoney(item.GetCostUpgradePrice())
            && reinforce_Manager.Reinforce(item))
        {
            reinforce_Manager.SuccessReinforce(item);
        }
        panel_SelectedItem.ReturnOptions();
        panel_EquipedItem.ReturnOptions();
        SetItem(selectedItem);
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
