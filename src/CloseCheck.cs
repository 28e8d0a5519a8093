/*
 * Each frame, pressing Escape toggles checkClose, showing it when hidden and hiding it when shown;
 * the object must be assigned or the check throws.
 */
using UnityEngine;

public class CloseCheck : MonoBehaviour
{
    public GameObject checkClose;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (checkClose.active == false)
            {
                checkClose.SetActive(true);
            }
            else
            {
                checkClose.SetActive(false);
            }
        }
    }
}
