/*
 * Loads a fresh JewerlyMine as world data, then raises the GoToMine event.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnSetGoldMine : JBtnAction
{

    protected override void SetBtnAction() {
        World_Manager.instance.worldGenerator.SetWorldData(new JewerlyMine());
        JEventHandler.HandleEvent("GoToMine");
    }

}
