/*
 * Keeps one persistent world object, reachable through the static instance. In Awake it creates
 * and owns the world generator and the result, efficiency and mission managers. A mode flag set by
 * SetModeNomal or SetModePhase decides whether GameStart and GameOver also start and stop the
 * phase manager. GameOver then asks the result UI to show.
 */
using UnityEngine;

public class World_Manager : MonoBehaviour {

	public static World_Manager instance = null;

	[HideInInspector] public WorldGenerator worldGenerator;

	[HideInInspector] public Result_Manager result_Manager;

	public Mission_Manager mission_Manager;

	public Efficient_Manager efficient_Manager;

	private void Awake () {
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);
		}

		// Keeps the manager and the managers it owns alive across scene loads.
		DontDestroyOnLoad (gameObject);

		worldGenerator = new WorldGenerator ();

		result_Manager = new Result_Manager ();
		efficient_Manager = new Efficient_Manager ();
		mission_Manager = new Mission_Manager ();
		Debug.Log ("Load World_Manager success!!!");
	}

	public override string ToString () {
		return worldGenerator.GetWorldData ().GetFloor ().ToString ();
	}

	/// <summary>
	/// Defaults to false, so the phase manager is used only after SetModePhase.
	/// </summary>
	private bool isPhase;
	public Phase_Manager phase_Manager;

	public void GameStart () {
		worldGenerator.GenerateWorld ();

		if (isPhase) {
			phase_Manager.StartPhase ();
		}
	}

	public void GameOver () {
		if (isPhase) {
			// Stopping the phase first halts the mana drain and timer before the result screen
			// appears.
			phase_Manager.StopPhase ();
		}
		Debug.Log ("show Result");
		UI_ResultManager.instance.ShowResult (true);
	}

	public void CloseGame () {
		instance.worldGenerator.DestroyWorld ();
	}

	public void SetModeNomal () {
		Debug.Log ("일반모드");
		isPhase = false;
	}
	public void SetModePhase () {
		Debug.Log ("페이즈모드");
		isPhase = true;
	}
}
