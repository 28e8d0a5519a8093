/*
 * Runs a timed phase mode. StartPhase resets the counters and launches two self-restarting
 * coroutines: one drains mana every frame, and one ticks once a second. Each time the countdown
 * passes zero, the phase number rises and the drain rate is multiplied by 1.3; elapsed play time
 * is kept as minutes and seconds. SetTextPhase and SetTextCount must be called before the first
 * tick or phase change, because the label updates write to those Text fields without a null check.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Phase_Manager : MonoBehaviour {

	private int lifeMin;
	private int lifeSec;
	private int phaseTime = 30;
	private int leftSecond;
	private int phase = 1;

	private bool stop;

	private Text txt_Phase;
	private Text txt_Count;

	private int presentFloor;
	private int maxFloor;

	private float damage = 1f;

	public int GetLifeMin () {
		return this.lifeMin;
	}

	public int GetLifeSec () {
		return this.lifeSec;
	}

	public int GetPhase () {
		return this.phase;
	}

	public void Awake () {
		// Lets a count label bound before StartPhase show 0:30.
		leftSecond = phaseTime;
	}

	public void StartPhase () {
		ResetPhase ();
		this.stop = false;
		StartCoroutine (DotDamage ());
		StartCoroutine (Timer ());
	}

	/// <summary>
	/// Stops the timer and drain at once, so a StartPhase that follows runs the only ones.
	/// </summary>
	public void StopPhase () {
		this.stop = true;
		StopAllCoroutines ();
		ResetPhase ();
	}

	public void ResetPhase () {
		phase = 1;
		lifeMin = 0;
		lifeSec = 0;
		leftSecond = phaseTime;
		damage = 1f;
	}

	public void PhaseUp () {
		phase++;
		// The multiplier compounds: phase 2 drains 1.3 mana per second, phase 3 drains 1.69 and
		// phase 4 about 2.2.
		this.damage *= 1.3f;
		UpdatePhase ();
	}

	private IEnumerator Timer () {
		if (stop) {
			StopCoroutine (DotDamage ());
			yield break;
		}

		yield return new WaitForSeconds (1.0f);
		// The refill and phase rise happen before the decrement, so the label runs 29 down to 0
		// and then 29 again. That puts phase changes at 31, 62 and 93 seconds.
		if (leftSecond == 0) {
			leftSecond = phaseTime;
			PhaseUp ();
		}
		leftSecond--;
		lifeSec++;
		if (lifeSec == 60) {
			this.lifeMin++;
			this.lifeSec = 0;
		}

		UpdateCount ();

		// Each second starts a fresh Timer instead of looping. StopAllCoroutines in StopPhase is
		// what ends the chain between ticks.
		StartCoroutine (Timer ());
	}

	private IEnumerator DotDamage () {
		// Drains damage times the frame's time each frame, so `damage` mana per second at any
		// frame rate.
		Player_Manager.instance.ability_Manager.SubMana (damage * Time.deltaTime);
		if (stop) {
			StopCoroutine (DotDamage ());
			yield break;
		}
		yield return null;

		StartCoroutine (DotDamage ());
	}

	public void SetTextPhase (Text text) {
		this.txt_Phase = text;
		UpdatePhase ();
	}

	public void SetTextCount (Text text) {
		this.txt_Count = text;
		UpdateCount ();
	}

	private void UpdatePhase () {
		this.txt_Phase.text = "페이즈 " + this.phase;
	}

	private void UpdateCount () {
		// Seconds are not padded, so five seconds shows as 0:5.
		this.txt_Count.text = "0:" + this.leftSecond;
	}

	public void SetPresentFloor (int presentFloor) {
		this.presentFloor = presentFloor;
	}

	public int GetPresentFloor () {
		return this.presentFloor;
	}

	public void SetMaxFloor (int maxFloor) {
		this.maxFloor = maxFloor;
	}

	public int GetMaxFloor () {
		return this.maxFloor;
	}
}
