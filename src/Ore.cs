/*
 * SetOreData loads the node's stats from OreData, optionally scaled by floor, and OnEnable
 * attaches a pooled model for that data, so the data must be set before the node is activated.
 * OnHit reduces incoming damage by armor and subtracts it from the hp layer, whose observer
 * callback keeps the bar in sync. The breaking hit spawns rewards exactly once and tears the node
 * down. Rewards are either an item pickup or a single coin pickup chosen by the boosted gold
 * amount, and each pickup is tracked so that Reset can reclaim the uncollected ones.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Collections;
using GUIAnimator;

public class Ore : OnHitable, JObserver
{
    public Text txt_OreName;
    public JResource_Layer hp;
    public SetInfo hp_Bar;

    Collider oreCollider;
    bool isHit = false;
    int gainExp;
    int gainMoney;
    int gainItemNum;
    string gainItemCode = string.Empty;
    OreData oreData;
    int armor;

    public GameObject ui;
    GameObject oreModel;

    string ItemCode = CodeBook_DropItem.CoinBronze;
    int dropItem_Amount = 1;

    /// <summary>
    /// Set on the breaking hit so that drops and teardown run once per enable.
    /// </summary>
    bool isDestroy = false;

    /// <summary>
    /// Every pickup spawned by this node since the last Reset, whether still active or already
    /// collected.
    /// </summary>
    List<GameObject> dropItemList = new List<GameObject>();

    private void Awake()
    {
        hp.AttachObserver(this);
        oreCollider = GetComponent<Collider>();
    }

    private void OnEnable()
    {
        oreCollider.enabled = true;
        isHit = false;
        isDestroy = false;

        ui.SetActive(false);
        SetOreModel();
    }
    public void SetOreModel()
    {
        // Nothing is shown until SetOreData supplies data; because OnEnable calls this, data set
        // after activation shows no model until the next call.
        if (oreData == null)
            return;
        oreModel = JObject_Manager.instance.GetObject(oreData.OreName);
        oreModel.transform.position = gameObject.transform.position;
        oreModel.transform.SetParent(gameObject.transform);
        oreModel.transform.rotation = Quaternion.Euler(0, 45, 0);
        oreModel.SetActive(true);
    }

    public void SetOreData(OreData oreData)
    {
        this.oreData = oreData;

        if (txt_OreName != null)
            txt_OreName.text = oreData.OreName;
        hp.SetJResource_Layer(oreData.Layer, oreData.Hp, oreData.Refill);

        armor = oreData.Armor;
        gainMoney = oreData.Gold;
        gainExp = oreData.Exp;
        gainItemCode = oreData.ItemCode;
        gainItemNum = oreData.ItemNum;

    }

    /// <summary>
    /// Scales hp, armor, gold and item count by floor, but not exp or refill. With floor 3 and Hp
    /// 100, the layer gets 300.
    /// </summary>
    public void SetOreData(OreData oreData, int floor)
    {
        this.oreData = oreData;

        if (txt_OreName != null)
            txt_OreName.text = oreData.OreName;
        hp.SetJResource_Layer(oreData.Layer, oreData.Hp * floor, oreData.Refill);

        armor = oreData.Armor * floor;
        gainMoney = oreData.Gold * floor;
        gainExp = oreData.Exp;
        gainItemCode = oreData.ItemCode;
        gainItemNum = oreData.ItemNum * floor;
    }

    public override bool OnHit(int damage)
    {

        // Armor cuts damage by 100/(100+armor): damage 50 against armor 25 gives 5000/125 = 40.
        // Integer division can reach zero, so at least 1 is always dealt.
        int gab = damage * 100 / (100 + armor);
        if (gab <= 0)
            gab = 1;

        if (hp.GetValue() == 0)
            return true;

        int return_value = hp.IsEnoughValue(gab);

        // On the first hit of this life the UI appears, but the bar is shown only if that hit did
        // not also break the ore.
        if (!isHit)
        {
            isHit = true;
            ui.SetActive(true);
            if (return_value > 0)
                hp_Bar.gameObject.SetActive(true);
        }
        FloatingText_Manager.ShowDamageText(transform.GetChild(0).gameObject, $"{gab:#,###}", FloatingText_Manager.Type_Default);

        if (return_value <= 0)
        {
            if (!isDestroy)
            {
                isDestroy = true;
                DropItem();
                DestroyOre();
            }
            return true;
        }
        return false;
    }

    void GetItemCode()
    {
        // Gem and soul stone codes drop one pickup carrying the whole item count; any other code
        // becomes money.
        if (gainItemCode.Equals(CodeBook_DropItem.GemStone))
        {
            dropItem_Amount = gainItemNum;
            DropEffectItem(gainItemCode, 1, dropItem_Amount);
        }
        else if (gainItemCode.Equals(CodeBook_DropItem.SoulStone))
        {
            dropItem_Amount = gainItemNum;
            DropEffectItem(gainItemCode, 1, dropItem_Amount);
        }
        else
        {
            // Both rates are percentages added together: 200 gold with a combined rate of 15 gives
            // 200 + (int)(200 * 15 * 0.01) = 230.
            int efficient_rate = World_Manager.instance.efficient_Manager.GetEfficientOreRate(oreData.OreName)
                + World_Manager.instance.efficient_Manager.GetEfficientMinningRate();

            int increased_golds = gainMoney + (int)(gainMoney * efficient_rate * 0.01f);
            DropMoney(increased_golds);
        }
    }

    private void DropMoney(int gainMoney)
    {

        // The ranges do not overlap, so exactly one coin prefab is chosen for any positive amount;
        // 2,500, for example, picks CoinGold, and zero or negative amounts drop nothing. Each
        // branch overwrites gainItemCode until SetOreData sets it again.
        if (gainMoney >= 100000)
        {
            gainItemCode = CodeBook_DropItem.Money100000;
            dropItem_Amount = 1;
            DropEffect(gainItemCode, dropItem_Amount, gainMoney);
        }
        if (gainMoney >= 10000 && gainMoney < 100000)
        {
            gainItemCode = CodeBook_DropItem.Money10000;
            dropItem_Amount = 1;
            DropEffect(gainItemCode, dropItem_Amount, gainMoney);
        }
        if (gainMoney >= 1000 && gainMoney < 10000)
        {
            gainItemCode = CodeBook_DropItem.CoinGold;
            dropItem_Amount = 1;
            DropEffect(gainItemCode, dropItem_Amount, gainMoney);
        }
        if (gainMoney >= 100 && gainMoney < 1000)
        {
            gainItemCode = CodeBook_DropItem.CoinSilver;
            dropItem_Amount = 1;
            DropEffect(gainItemCode, dropItem_Amount, gainMoney);
        }
        if (gainMoney < 100 && gainMoney > 0)
        {
            gainItemCode = CodeBook_DropItem.CoinBronze;
            dropItem_Amount = 1;
            DropEffect(gainItemCode, dropItem_Amount, gainMoney);
        }
    }

    void DropItem()
    {
        GetItemCode();
    }

    private void DropEffect(string drop_item, int amount, int money)
    {
        // The pickup is fetched inside the coroutine; every caller shown passes amount 1, so a
        // single pickup carries all the money.
        ItemPopFollow dropItem = null;
        StartCoroutine(DelayedDrop(dropItem, amount - 1, drop_item, amount, money));
    }

    private void DropEffectItem(string drop_item, int amount, int count)
    {
        for (int k = 0; k < amount; k++)
        {
            var dropItem = (JObject_Manager.instance.GetObject(drop_item)).GetComponent<ItemPopFollow>();
            dropItem.SetGain(0, 0, 0, gainItemCode, count);

            Vector3 pos = transform.position;
            pos.y += 3;
            dropItem.transform.position = pos;
            dropItem.gameObject.SetActive(true);
            dropItemList.Add(dropItem.gameObject);
        }
    }

    IEnumerator DelayedDrop(ItemPopFollow dropItem, int i, string drop_item, int amount, int money)
    {
        while (true)
        {
            // Each pickup spawns 0.1 seconds after the previous one, 3 units above the node,
            // carrying the money and a count of 1; the breaks end both loops after the last one.
            for (i = 0; i < amount; i++)
            {
                yield return new WaitForSeconds(0.1f);
                dropItem = (JObject_Manager.instance.GetObject(drop_item)).GetComponent<ItemPopFollow>();
                dropItem.SetGain(0, 0, money, gainItemCode, 1);

                Vector3 pos = transform.position;
                pos.y += 3;
                dropItem.transform.position = pos;
                dropItem.gameObject.SetActive(true);
                dropItemList.Add(dropItem.gameObject);

                if (i == amount - 1)
                    break;
            }

            if (i == amount - 1)
                break;
        }
    }

    void DestroyOre()
    {
        // The collider goes off at once so the broken node takes no more hits, while the object
        // stays active for five more seconds.
        oreCollider.enabled = false;
        World_Manager.instance.mission_Manager.AddMinningLog(this.oreData.OreName);
        SFXManager.instance.PlayPang();

        hp_Bar.gameObject.SetActive(false);

        JObject_Manager.instance.ReturnObject(oreModel);
        oreModel = null;

        StartCoroutine(DelayedDestroy());
        Player_Manager.instance.NotifyDestroyOre(this);
        HandleEffect();
    }

    IEnumerator DelayedDestroy()
    {
        // Re-enables the hp bar hidden by DestroyOre before deactivating, so the bar is active
        // again when the UI next appears after reuse.
        yield return new WaitForSeconds(5);

        hp_Bar.gameObject.SetActive(true);
        ui.SetActive(false);
        gameObject.SetActive(false);
    }

    void HandleEffect()
    {
        Effect_Prefab effect_Prefab = JObject_Manager.instance.GetObject(CodeBook_Effect.Crash_Rock).GetComponent<Effect_Prefab>();
        effect_Prefab.transform.position = transform.position;
        effect_Prefab.ActiveEffect(1f, 1f);
    }

    /// <summary>
    /// Callback from the hp layer this node attached to in Awake; copies the current and max hp
    /// onto the bar.
    /// </summary>
    public void UpdateObserver()
    {
        hp_Bar.UpdateSlider(hp.GetValue(), hp.GetMaxValue());
    }

    /// <summary>
    /// Returns the model and every drop of this ore still out (not yet picked up) to the pool, and
    /// forgets the drops.
    /// </summary>
    public void Reset()
    {
        hp.ResetValue();
        JObject_Manager.instance.ReturnObject(oreModel);
        for (int i = 0; i < dropItemList.Count; ++i)
            if (dropItemList[i].activeSelf)
                JObject_Manager.instance.ReturnObject(dropItemList[i]);
        dropItemList.Clear();
    }

    public override void DecreaseArmor(int def)
    {
        // Armor under 5 drops straight to zero; otherwise it shrinks by def percent, so armor 40
        // with def 25 becomes (int)(40 * 75 * 0.01) = 30.
        if (armor < 5)
            armor = 0;
        else
            armor = (int)(armor * (100 - def) * 0.01f);
    }
}
