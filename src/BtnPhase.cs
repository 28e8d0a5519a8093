/*
 * Switches the world manager into its phase mode through SetModePhase.
 */
using UnityEngine;

public class BtnPhase : JBtnAction
{

    protected override void SetBtnAction() {
        World_Manager.instance.SetModePhase();
    }

}
