/*
 * Caps the application's frame rate at 60 when the component starts.
 */
using UnityEngine;

public class CameraAspect : MonoBehaviour
{
    void Start()
    {
        Application.targetFrameRate = 60;
    }
}
