using UnityEngine;

/// <summary>
/// Measures how long its button has been held down; releasing it sets the time back to 0.
/// </summary>
public class Btn_Push : MonoBehaviour
{
    private bool pressed = false;
    private float pushTime = 0f;

    private void Update()
    {
        if (pressed)
        {
            pushTime += Time.deltaTime;
        }
    }

    // 버튼 누름, 뗌 (이벤트 트리거에 연결)
    public void PointerDown()
    {
        pressed = true;
    }

    public void PointerUp()
    {
        pressed = false;
        pushTime = 0f;
    }

    public float GetPushTime()
    {
        return pushTime;
    }

    public void SetPushTime(float time)
    {
        pushTime = time;
    }
}
