/*
 * Plays the UI click sound, loads a fresh BronzMineLevel1 as world data, then raises the GoToMine
 * event.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnSetIronMine : JBtnAction
{
    public int floor;

    protected override void SetBtnAction() {
        SFXManager.instance.PlayUIClicked();
        World_Manager.instance.worldGenerator.SetWorldData(new BronzMineLevel1());
        JEventHandler.HandleEvent("GoToMine");
    }

}
