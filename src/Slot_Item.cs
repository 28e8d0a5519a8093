/*
 * Inventory list slot for one equipment item. Clicking it opens the selected-item panel through
 * the object named Equipment. SetItem stores the item and redraws it: null hides the slot,
 * otherwise the slot is activated and shows the sprite, stars up to grade five, the level as "+"
 * and the number, and an equipped marker. Panel_List_Item calls ShowItem again when it filters, so
 * changes to the item show up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_Item : MonoBehaviour
{
    Item item;

    [Header("ItemImage")]
    public Image itemImage;
    public Image slotEdge;
    public Text itemLevel;
    public Text itemEquiped;

    [Header("ItemButton")]
    public Button btnItem;

    [Header("Stars")]
    public GridLayoutGroup slotStars;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;

    /// <summary>
    /// Panel_List_Item reads the item through this to filter by type.
    /// </summary>
    public Item GetItem()
    {
        return item;
    }

    private void Awake()
    {
        // Wired in Awake, which runs once per object, so a slot reused from the pool does not get
        // a second listener.
        btnItem.onClick.AddListener(() => ClickedSlot());
    }

    private void ClickedSlot()
    {
        // Passes the item this slot holds now, so a reused slot opens the item last set.
        GetEquipmentController().ShowPanel_SelectedItem(true, item);
    }

    public void SetItem(Item item)
    {
        this.item = item;
        
        ShowItem();
    }

    public void ShowItem()
    {
        if(item == null)
        {
            // A slot with no item is hidden rather than drawn empty.
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }
        Equipment_Item equipItem = (Equipment_Item)item;

        string imageName = equipItem.GetItemImageName();

        itemImage.sprite = JObject_Manager.instance.GetImageSprite(imageName);

        ShowStars(equipItem.GetGrade());
        ShowLevel(equipItem.GetLevel());
        ShowEquiped();
    }

    /// <summary>
    /// Turns every star off, then turns on the first ones up to the grade, so grade 2 shows two
    /// stars and anything above 5 shows all five.
    /// </summary>
    private void ShowStars(int grade)
    {
        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);
        star4.SetActive(false);
        star5.SetActive(false);

        if (grade >= 1)
        {
            star1.SetActive(true);
        }
        if (grade >= 2)
        {
            star2.SetActive(true);
        }
        if (grade >= 3)
        {
            star3.SetActive(true);
        }
        if (grade >= 4)
        {
            star4.SetActive(true);
        }
        if (grade >= 5)
        {
            star5.SetActive(true);
        }
    }

    private void ShowLevel(int level)
    {
        // Level 7 shows as "+7".
        itemLevel.text = "+" + level;
    }

    private void ShowEquiped()
    {
        if(item == null)
        {
            return;
        }
        // The marker is shown only while the item reports it is equipped.
        itemEquiped.gameObject.SetActive(((Equipment_Item)item).IsEquiped());
    }

    private UI_Equipment_Controller GetEquipmentController()
    {
        // Looks up the object named Equipment on each click.
        return GameObject.Find("Equipment").GetComponent<UI_Equipment_Controller>();
    }
}
