/*
 * Action that loads the UI_Reinforce scene by name, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToReinforce : JAction
{
	public void Action()
	{
		SceneManager.LoadScene ("UI_Reinforce");
	}
}
