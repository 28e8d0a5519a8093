/*
 * Loads a fresh GoldMine as world data and raises the GoToMine event, without playing a click
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnSetSilverMine : JBtnAction
{

    protected override void SetBtnAction() {
        World_Manager.instance.worldGenerator.SetWorldData(new GoldMine());
        JEventHandler.HandleEvent("GoToMine");
    }

}
