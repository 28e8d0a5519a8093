/*
 * Action that loads the UI_Skill scene by name, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToSkill : JAction
{
	public void Action()
	{
		SceneManager.LoadScene ("UI_Skill");
	}
}
