/*
 * Slot for one equipment position, such as weapon or ring, chosen by itemType in the inspector.
 * The equipped-items panel asks each slot for its type, gets the equipped item of that type and
 * hands it to SetItem. With an item the slot shows its sprite, stars for its grade and the level
 * as "+" and the number. With null it goes back to the placeholder sprite captured in Awake,
 * clears the level and hides every star.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_EquipedItem : MonoBehaviour
{
    [Header("Equipment Item Type")]
    public int itemType;

    Item item;

    /// <summary>
    /// Sprite the slot had at load time, used as the empty picture.
    /// </summary>
    Sprite defaultImage;

    [Header("ItemImage")]
    public Image itemEdge;
    public Image itemImage;
    public Text itemLevel;

    [Header("Stars")]
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;

    private void Awake()
    {
        // Awake runs before any Start, so the placeholder is saved before the first SetItem
        // replaces the sprite.
        defaultImage = itemImage.sprite;
    }

    public void SetItem(Item item)
    {
        this.item = item;
        ShowItem();
    }

    public int GetItemType()
    {
        return itemType;
    }

    public void ShowItem()
    {
        if (item == null)
        {
            itemImage.sprite = defaultImage;
            itemLevel.text = string.Empty;
            ShowStars(0);
            return;
        }
        // Only the filled case activates the object; the empty case leaves it active or inactive
        // as it was.
        this.gameObject.SetActive(true);
        Equipment_Item equipItem = (Equipment_Item)item;

        string imageName = equipItem.GetItemImageName();

        // The sprite is looked up by image name through JObject_Manager.
        itemImage.sprite = JObject_Manager.instance.GetImageSprite(imageName);

        ShowStars(equipItem.GetGrade());
        ShowLevel(equipItem.GetLevel());
    }

    /// <summary>
    /// All five stars are turned off first, then the first ones are turned on up to the grade:
    /// grade 3 shows stars 1 to 3, grade 7 shows all five, and 0 or below shows none.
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
        // Level 4 shows as "+4".
        itemLevel.text = "+" + level;
    }

    private UI_Equipment_Controller GetEquipmentController()
    {
        return GameObject.Find("Equipment").GetComponent<UI_Equipment_Controller>();
    }

    public void UpdateSlot()
    {
    }

}
