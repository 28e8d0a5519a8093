/*
 * Hands its own Text component to the world's phase manager at Start, making it the countdown
 * label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_PhaseTime : MonoBehaviour {

	private Text text;

	private void Start () {
		this.text = GetComponent<Text> ();
		World_Manager.instance.phase_Manager.SetTextCount (this.text);
	}
}
