using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The attack button. A press goes to the character's attack motion, which presses the attack
/// skill. Needs a Button on the same GameObject.
/// </summary>
public class Btn_Attack : MonoBehaviour
{
    /// <summary>
    /// Set by the skills as they switch on and off.
    /// </summary>
    public static bool spin = false;

    /// <summary>
    /// Read by the skills.
    /// </summary>
    public static bool buttonDown = false;

    private Button btn;

    private void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(Attack);
    }

    private void Attack()
    {
        Player_Manager.instance.GetCharacterController().MotionAttack();
    }
}
