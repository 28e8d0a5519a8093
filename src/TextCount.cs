/*
 * Counts a UI Text upward in about 60 steps per second: SetValueCounter splits the value into
 * equal integer steps, then a coroutine adds one step roughly every 16 ms.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextCount : MonoBehaviour {
    private Text text;
    private float animTime;
    private int value;
    private int valueNow;
    private int count;
    private int distance;

    public void Awake () {
        text = GetComponent<Text>();
    }

    public void SetValueCounter (float animTime, int value) {
        // Two seconds gives 120 steps.
        count = (int)(animTime * 60f);
        // A zero value starts nothing, so the text stays as it is.
        if (value == 0) 
            return;
        // Integer division: 250 over 120 steps adds 2 per step, and the last step adds the rest.
        this.value = value;
        distance = value / count;
        StartCoroutine(StartCount());
    }

    IEnumerator StartCount () {
        for (int i = 0; i < count; i++) {
            // The final step adds the remainder, so all steps together add exactly value.
            valueNow += (i == count - 1) ? value - distance * (count - 1) : distance;
            text.text = valueNow.ToString();
            yield return new WaitForSeconds(.016f);
        }
    }
}
