using UnityEngine;

public class CameraShakeProjectile : MonoBehaviour
{
    public Animator CamerShakeAnimator;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShakeCamera()
    {
        // The Animator needs a trigger parameter named exactly CameraShakeTrigger.
        CamerShakeAnimator.SetTrigger("CameraShakeTrigger");
    }
}
