/*
 * Button action that closes the current tooltip through ToolTip_Controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseTip : JBtnAction
{
    protected override void SetBtnAction()
    {
        ToolTip_Controller.instance.CloseTip();
    }
}
