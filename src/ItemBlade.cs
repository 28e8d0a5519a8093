/*
 * Base for items named by itemCode, each of which applies its effect in Active.
 */
using UnityEngine;

public abstract class ItemBlade
{
    protected string itemCode;

    public string ItemCode{
        get { return itemCode; }
    }

    public abstract void Active();
}
