/*
 * Loads BossMine world data into the world generator, then raises the GoToPhaseDungeon event.
 */
using UnityEngine;

public class BtnBoss : JBtnAction
{

    protected override void SetBtnAction() {
        World_Manager.instance.worldGenerator.SetWorldData(new BossMine());
        JEventHandler.HandleEvent("GoToPhaseDungeon");
    }

}
