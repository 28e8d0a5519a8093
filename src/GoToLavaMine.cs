/*
 * Loads LavaMaze_Scene, hides the town background, calls Player_Manager.GoToMine and shows the
 * control UI.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoToLavaMine : JAction
{
	public void Action()
	{
		SceneManager.LoadScene ("LavaMaze_Scene");
		Town_Manager.instance.ShowBackground (false);

		//전투 준비 화면의 종료
		Player_Manager.instance.GoToMine ();
		
		UIControll_Manager.instance.Show_ControllUI (true);
	}
}
