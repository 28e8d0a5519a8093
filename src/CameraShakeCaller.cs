using UnityEngine;

public class CameraShakeCaller : MonoBehaviour
{
    public float ProjectileShakeDuration = 0.08f;      
    public float ProjectileShakeAmount = 0.1f;

    // Start is called before the first frame update
    void Start()
    {
        // With decreaseFactor 1, offsets stop after 0.08 s, while amount 0.1 reaches 0 after about
        // 0.1 s.
        CameraShake.shakeDuration = ProjectileShakeDuration;
        CameraShake.shakeAmount = ProjectileShakeAmount;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
