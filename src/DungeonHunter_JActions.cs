/*
 * Registers the scene-navigation actions with JEventHandler under string keys in Start, so events
 * can trigger them by name.
 */
using UnityEngine;

public class DungeonHunter_JActions: MonoBehaviour{
    void Start(){
        JEventHandler.AddJAction("GoToSkill", new GoToSkill());
        JEventHandler.AddJAction("GoToShop", new GoToShop());
        JEventHandler.AddJAction("GoToStat", new GoToStat());
        JEventHandler.AddJAction("GoToTown", new GoToTown());
        JEventHandler.AddJAction("GoToMine", new GoToMine());
        // The key GoToPhaseDungeon is bound to the GoToDungeon class, so callers must use this
        // key, not the class name.
        JEventHandler.AddJAction("GoToPhaseDungeon", new GoToDungeon());
        JEventHandler.AddJAction("GoToLavaMine", new GoToLavaMine());
        JEventHandler.AddJAction("GoToInventory", new GoToInventory());
        JEventHandler.AddJAction("GoToEquipment", new GoToEquipment());
        JEventHandler.AddJAction("GoToLobby", new GoToLobby());
        JEventHandler.AddJAction("GoToReinforce", new GoToReinforce());
    }
}
