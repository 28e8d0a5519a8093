/*
 * Shows a tip and the shared tooltip background only once; afterwards showTip stays false until it
 * is reset or reloaded.
 */
using UnityEngine;

public class ToolTipObject : MonoBehaviour
{
    ///DTO Property
    public bool showTip = true;

    public void Show_Tip()
    {
        if (showTip)
        {
            ToolTip_Controller.instance.background.SetActive(true);
            gameObject.SetActive(true);
            showTip = false;
        }
    }
}
