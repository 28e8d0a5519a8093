using UnityEngine;

/// <summary>
/// The main camera's script ("Main Camera"). A shake is handed to CameraShake, which must be on
/// the same camera to move it.
/// </summary>
public class FollowCam : MonoBehaviour
{
    /// <summary>
    /// Sets the shared CameraShake values, as CameraShakeCaller does; a new shake replaces the one
    /// running.
    /// </summary>
    public void ShakeCamera(float duration, float amount)
    {
        CameraShake.shakeDuration = duration;
        CameraShake.shakeAmount = amount;
    }
}
