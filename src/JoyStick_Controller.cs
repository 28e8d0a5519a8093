using UnityEngine;

/// <summary>
/// The on-screen joystick. The game only holds a reference to it; the moves themselves reach the
/// player from outside (the host moves the player).
/// </summary>
public class JoyStick_Controller : MonoBehaviour
{
}
