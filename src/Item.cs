/*
 * Base for all items. It holds name, image name, price and info text, and GenerateItem is where
 * subclasses produce an item. The constructor calls the abstract Init, so subclass setup runs
 * inside base construction, before any derived constructor body. Values assigned in a derived
 * constructor are therefore not yet set during Init.
 */
using UnityEngine;

public abstract class Item
{
    protected string itemName;
    protected string itemImageName;
    protected int price;
    protected string itemInfo;

    protected abstract void Init();

    public abstract Item GenerateItem();

    public Item(string itemName, string itemImageName){
        this.itemName = itemName;
        this.itemImageName = itemImageName;
        Init();
    }

    public void SetItemName(string ItemName){
        itemName = ItemName;
    }

    public string GetItemName(){
        return itemName;
    }

    public void SetItemImageName(string ItemImageName){
        itemImageName = ItemImageName;
    }

    public string GetItemImageName(){
        return itemImageName;
    }

    public void SetPrice(int price){
        this.price = price;
    }

    public int GetPrice(){
        return price;
    }

    public void SetItemInfo(string ItemInfo){
        itemInfo = ItemInfo;
    }

    public string GetItemInfo(){
        return itemInfo;
    }
}
