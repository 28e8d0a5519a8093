/*
 * Fires the configured event message once, when this object starts.
 */
using UnityEngine;

public class Start_Trigger : MonoBehaviour
{
    public string msg;

    private void Start()
    {
        JEventHandler.HandleEvent(msg);
    }
}
