/*
 * Shows one item in a slot. SetSlotItem stores the item, loads its sprite by image name through
 * JObject_Manager, and shows one star for each grade level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot_GetBoxItem : MonoBehaviour
{
    [Header("ItemImage")]
    public Image itemImage;
    public Image slotEdge;

    [Header("Stars")]
    public GridLayoutGroup slotStars;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;

    private Item item;
    public void SetSlotItem(Item item)
    {
        this.item = item;
        // This is a direct cast, so an item that is not an Equipment_Item throws
        // InvalidCastException.
        Equipment_Item equipment_Item = (Equipment_Item)item;

        string imageName = equipment_Item.GetItemImageName();
        itemImage.sprite = JObject_Manager.instance.GetImageSprite(imageName);
        ShowStars(equipment_Item.GetGrade());
    }
    /// <summary>
    /// Hides all five stars, then enables star1 up to starN. For example, grade 3 shows three
    /// stars, 0 or less shows none, and anything above 5 stops at five.
    /// </summary>
    void ShowStars(int grade)
    {
        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);
        star4.SetActive(false);
        star5.SetActive(false);
        if(grade >= 1)
        {
            star1.SetActive(true);
        }
        if(grade >= 2)
        {
            star2.SetActive(true);
        }
        if(grade >= 3)
        {
            star3.SetActive(true);
        }
        if(grade >= 4)
        {
            star4.SetActive(true);
        }
        if(grade >= 5)
        {
            star5.SetActive(true);
        }
    }
}
