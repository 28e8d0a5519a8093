/*
 * Hands its own Text component to the world's phase manager at Start, making it the phase label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Phase : MonoBehaviour {

	private Text text;

	private void Start () {
		this.text = GetComponent<Text> ();
		World_Manager.instance.phase_Manager.SetTextPhase (this.text);
	}
}
