/*
 * Button action that logs a message and asks CharacterDataController to reinitialise character
 * data.
 */
using UnityEngine;

public class BtnClear : JBtnAction
{
    protected override void SetBtnAction()
    {
        Debug.Log("초기화?");
        CharacterDataController.instance.InitData();
    }
}
