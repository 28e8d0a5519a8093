/*
 * Button action that asks the assigned result panel for its double result.
 */
using UnityEngine;

public class TestDouble : JBtnAction {

    public Result_Panel result_Panel;

    protected override void SetBtnAction()
    {
        result_Panel.GetDoubleResult();
    }
}
