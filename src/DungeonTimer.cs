/*
 * Counts down from fullTime seconds on each enable, redrawing the label every second, and ends the
 * game one second after zero shows.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DungeonTimer : MonoBehaviour
{
	public Text time;

	private int leftTime;

	private int fullTime = 120;

	private void OnEnable()
	{
		leftTime = fullTime;
		ShowTime();
		StartCoroutine(CountDown());
	}

	private IEnumerator CountDown()
	{
		yield return new WaitForSeconds(1f);
		if (leftTime == 0)
		{
			Player_Manager.instance.Die();
			World_Manager.instance.GameOver();
			yield break;
		}
		leftTime--;
		ShowTime();
		StartCoroutine(CountDown());
	}

	private void ShowTime()
	{
		// For example, 75 seconds shows as 1:15; only the seconds are zero-padded.
		int minutes = leftTime / 60;
		int seconds = leftTime % 60;
		time.text = minutes + ":" + seconds.ToString("00");
	}
}
