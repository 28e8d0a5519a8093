/*
 * Raises the GoToLavaMine event and writes a debug log message when triggered.
 */
using UnityEngine;

public class BtnLavaMine : JBtnAction
{
    protected override void SetBtnAction() {
        JEventHandler.HandleEvent("GoToLavaMine");
        Debug.Log("라바광산으로!!");
    }

}
