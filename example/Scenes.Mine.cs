using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The mine (build index 5): the floor's bottom, which WorldGenerator finds and shows while a
    /// floor stands, and the phase mode's phase and countdown labels. The areas, ores and boxes
    /// come from the pool; TownController's mine load does the rest.
    /// </summary>
    public static void Mine()
    {
        new GameObject("Bottom");
        Make<Text_Phase>("Text_Phase", null, null, typeof(Text));
        Make<Text_PhaseTime>("Text_PhaseTime", null, null, typeof(Text));
    }

    /// <summary>
    /// The mine list in the town menu: the three mine slots (their children named after their
    /// fields, prefixed with the mine, since the host finds objects by name), the free test entry
    /// and the mode buttons.
    /// </summary>
    static void MineList(Transform chooseMine)
    {
        Prefix(Make<Slot_NomalMine>("Slot_NomalMine", chooseMine), "Nomal_");
        Prefix(Make<Slot_GoldMine>("Slot_GoldMine", chooseMine,
            s => s.panelTicket = TicketPanel(s.transform, "Gold_", out s.btnBuyTicket, out s.textTicketPrice)), "Gold_");
        Prefix(Make<Slot_JewerlyMine>("Slot_JewerlyMine", chooseMine,
            s => s.panelTicket = TicketPanel(s.transform, "Jewerly_", out s.btnBuyTicket, out s.textTicketPrice)), "Jewerly_");
        foreach (var type in new[] { typeof(BtnSetIronMine), typeof(BtnPhase), typeof(BtnNomal) })
            Make<Button>(type.Name, chooseMine, null, type);
    }

    /// <summary>
    /// A mine slot's ticket panel, shown until the ticket is owned, with the buy button and the
    /// price inside it.
    /// </summary>
    static GameObject TicketPanel(Transform slot, string prefix, out Button buy, out Text price)
    {
        var panel = Children(slot, "panelTicket")[0];
        buy = Make<Button>(prefix + "btnBuyTicket", panel.transform);
        price = Make<Text>(prefix + "textTicketPrice", panel.transform);
        return panel;
    }

    static void Prefix(Component slot, string prefix)
    {
        foreach (Transform child in slot.transform) child.name = prefix + child.name;
    }

    /// <summary>
    /// The play controller's buttons: Die (which hides the controller and ends the run) and the
    /// next floor.
    /// </summary>
    static void MineHud(Transform controller)
    {
        Make<Die>("Die", controller, null, typeof(Button));
        Make<Btn_FloorUP>("Btn_FloorUP", controller, null, typeof(Button));
    }

    /// <summary>
    /// The result panel's buttons: the x2 reward (btn_Double, a field of the panel), TestDouble,
    /// and CloseResult, which also sends the game back to the town.
    /// </summary>
    static void ResultButtons(Result_Panel panel)
    {
        Make<TestDouble>("TestDouble", panel.transform, b => b.result_Panel = panel, typeof(Button));
        Make<Btn_OnClick_Trigger>("CloseResult", panel.transform, b => b.msg = "GoToTown", typeof(Button), typeof(CloseResult));
    }
}
