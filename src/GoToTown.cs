/*
 * Returns from a game to town. It saves character data, closes the game and its timer, alert and
 * controller. Then it loads UI_Town and restores the town object, background, player state, BGM
 * and mission check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToTown : JAction
{
	public void Action()
	{
		CharacterDataController.instance.SavaData ();
		World_Manager.instance.CloseGame ();

		UIControll_Manager.instance.ActiveTimer (false);
		UIControll_Manager.instance.ActiveMissionAlert (false);
		UIControll_Manager.instance.CloseController ();

		// LoadScene switches scenes only at the end of the frame, so the calls below still run
		// before the town scene is in place.
		SceneManager.LoadScene ("UI_Town");
		TownController.instance.gameObject.SetActive (true);
		Town_Manager.instance.ShowBackground (true);

		Player_Manager.instance.ReturnToTown();

		//기본 BGM 재생 시킴
		BGMManager.instance.PlayTown ();

		//마을 우측에 미션 성공 버튼

		TownController.instance.successMissionWindow.CheckSuccessMission ();
	}
}
