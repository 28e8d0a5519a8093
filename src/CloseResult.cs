/*
 * Button action that hides the result screen through UI_ResultManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseResult : JBtnAction
{
    protected override void SetBtnAction()
    {
        UI_ResultManager.instance.ShowResult(false);
    }
}
