/*
 * Switches the world manager into its normal mode through SetModeNomal.
 */
using UnityEngine;

public class BtnNomal : JBtnAction
{
    protected override void SetBtnAction() {
        World_Manager.instance.SetModeNomal();
    }

}
