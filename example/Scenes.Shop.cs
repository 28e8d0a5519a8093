using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The shop ("Shop", found by the box slots): the account labels, the tab panels (blades and
    /// boosts, diamonds, soul stones, boxes), the mine tickets beside the tabs (each with the button
    /// that enters its mine), the hidden box-open panel and the way back to the town.
    /// </summary>
    public static void UI_New_Shop()
    {
        AccountLabels();
        Make<Shop_Controller>("Shop", null, s =>
        {
            var panels = Children(s.transform, "panel_Coin", "panel_Diamond", "panel_SoulStone", "panel_Box");
            var coin = panels[0].transform;
            Slot<Slot_SteelBlade>(coin, b => b.priceCoin = 10000);
            Slot<Slot_GoldBlade>(coin, b => b.priceCoin = 100000);
            Slot<Slot_PlatinumBlade>(coin, b => { b.priceCoin = 1000000; b.priceSoulStone = 100; });
            Slot<Slot_DiaBlade>(coin, b => b.priceDiamond = 10);
            Slot<Slot_Boost>(coin, b => b.priceCoin = 10000);
            Slot<Slot_GoldBoost>(coin, b => b.priceCoin = 100000);
            Slot<Slot_PlatinumBoost>(coin, b => { b.priceCoin = 1000000; b.priceSoulStone = 100; });
            Slot<Slot_DiaBoost>(coin, b => b.priceDiamond = 10);
            Slot<Slot_Goods>(panels[1].transform, g => { g.priceCoin = 1000000; g.itemCode = "Diamond"; g.num = 10; }, "Slot_GoodsDiamond");
            Slot<Slot_Goods>(panels[2].transform, g => { g.priceDiamond = 10; g.itemCode = CodeBook_DropItem.SoulStone; g.num = 100; }, "Slot_GoodsSoulStone");
            foreach (var box in new[] { "BoxTier1", "BoxTier2", "BoxTier3", "BoxRing" })
                Slot<Slot_Box>(panels[3].transform, b => { b.priceCoin = 50000; b.boxName = box; }, "Slot_" + box);
            for (int i = 1; i < panels.Length; i++) panels[i].SetActive(false);
            Slot<Slot_GoldMineTicket>(s.transform, t => { t.priceCoin = 3000000; t.level_condition = 10; t.btnEnter = EnterButton<BtnSetSilverMine>(t.transform); });
            Slot<Slot_JewerlyMineTicket>(s.transform, t => { t.priceCoin = 10000000; t.level_condition = 30; t.btnEnter = EnterButton<BtnSetGoldMine>(t.transform); });
            s.panel_BoxOpen = Make<Panel_BoxOpen>("panel_BoxOpen", s.transform);
            s.panel_BoxOpen.gameObject.SetActive(false);
        });
        Make<Btn_OnClick_Trigger>("GoToTown", null, b => b.msg = "GoToTown", typeof(Button));
    }

    /// <summary>
    /// A mine ticket's button that enters its mine, shut until the ticket is owned at the Damage
    /// level that the slot asks.
    /// </summary>
    static Button EnterButton<T>(Transform slot) where T : JBtnAction
    {
        var button = Make<T>("btnEnter", slot, null, typeof(Button)).GetComponent<Button>();
        button.interactable = false;
        return button;
    }

    /// <summary>The four account labels, linked to the account in their Awake.</summary>
    static void AccountLabels()
    {
        Make<TextMoney>("TextMoney", null, null, typeof(Text));
        Make<TextGemStone>("TextGemStone", null, null, typeof(Text));
        Make<TextSoulStone>("TextSoulStone", null, null, typeof(Text));
        Make<TextDiamond>("TextDiamond", null, null, typeof(Text));
    }

    /// <summary>
    /// A slot (named after its type unless named) whose filled children are renamed "slot.child"
    /// (e.g. Slot_SteelBlade.btnBuy), so that the same child of each slot can be told apart.
    /// </summary>
    static T Slot<T>(Transform parent, Action<T> set, string name = null) where T : Component
    {
        var slot = Make<T>(name ?? typeof(T).Name, parent, set);
        Prefix(slot, slot.name + ".");
        return slot;
    }
}
