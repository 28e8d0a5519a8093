/*
 * A button action that quits the application when it is triggered.
 */
using UnityEngine;

public class ExitGame : JBtnAction
{
	protected override void SetBtnAction()
	{
		Application.Quit();
	}
}
