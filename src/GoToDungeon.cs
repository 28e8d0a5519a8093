/*
 * Action that hands the move to the dungeon to TownController's singleton.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToDungeon : JAction
{
	public void Action()
	{
		TownController.instance.GoToDungeonSceneChanger();
	}
}
