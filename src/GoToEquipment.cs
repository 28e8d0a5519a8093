/*
 * Action that loads the UI_New_Equipment scene by name, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToEquipment : JAction
{
	public void Action()
	{
		SceneManager.LoadScene ("UI_New_Equipment");
	}
}
