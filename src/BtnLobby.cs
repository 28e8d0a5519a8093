/*
 * Raises the GoToLobby event and writes a debug log message when triggered.
 */
using UnityEngine;

public class BtnLobby : JBtnAction
{
    protected override void SetBtnAction() {
        JEventHandler.HandleEvent("GoToLobby");
        Debug.Log("로비로!!");
    }
}
