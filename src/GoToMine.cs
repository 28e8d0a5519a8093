/*
 * Action that passes the move to the mine to TownController's GoToMineSceneChanger.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoToMine : JAction
{
	public void Action()
	{
		TownController.instance.GoToMineSceneChanger ();
	}
}
