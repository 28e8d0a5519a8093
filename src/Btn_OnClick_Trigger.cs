using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs a Button on the same GameObject. Each click starts its own wait, so quick clicks send msg
/// once per click.
/// </summary>
public class Btn_OnClick_Trigger : MonoBehaviour
{
    [Header("Generate this message when clicked the Button")]
    public string msg;
    public float delay; // 클릭된 후 n초 후에 Action(msg)실행.
    private Button btn;

    // Start is called before the first frame update
    void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TriggerMsg);
    }

    void TriggerMsg()
    {
        StartCoroutine(GoActionDelay());
    }

    IEnumerator GoActionDelay()
    {
        // Deactivating this GameObject before delay passes stops the coroutine and drops the
        // message.
        yield return new WaitForSeconds(delay);

        JEventHandler.HandleEvent(msg);
    }
}
