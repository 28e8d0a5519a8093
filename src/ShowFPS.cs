/*
 * Shows a smoothed frame rate in fpsText, refreshed about every 0.1 seconds by a self-restarting
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShowFPS : MonoBehaviour // FPS 표시
{
    public Text fpsText;
    public float deltaTime;

    private void OnEnable()
    {
        StartCoroutine(FPS());
    }

    IEnumerator FPS()
    {
        // Each update moves the average 10% toward the latest frame time.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        float fps = 1.0f / deltaTime;
        fpsText.text = Mathf.Ceil(fps).ToString();
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(FPS());
    }    
}
