using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The attack button. A press goes to the character's attack motion, which presses the attack
/// skill. Needs a Button on the same GameObject.
/// </summary>
public class Btn_Attack : MonoBehaviour
{
    /// <summary>
    /// Set by the skills while they run; while it is on the blade spins at turbo speed.
    /// </summary>
    public static bool spin = false;

    /// <summary>
    /// True while the button is held down.
    /// </summary>
    public static bool buttonDown = false;

    private Button btn;

    private void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(Attack);
    }

    private void Update()
    {
        // Spin.boost is cleared after every use, so it is set again each frame while spinning.
        if (spin)
        {
            Spin.boost = true;
        }
    }

    private void Attack()
    {
        Player_Manager.instance.GetCharacterController().MotionAttack();
    }

    // 버튼 누름, 뗌 (이벤트 트리거에 연결)
    public void PointerDown()
    {
        buttonDown = true;
    }

    public void PointerUp()
    {
        buttonDown = false;
    }
}
