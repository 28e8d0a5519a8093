/*
 * Contract for receivers of joystick movement and click input, each passed as a vector.
 */
using UnityEngine;

public interface UseJoyStick {

    void JoyStickMove(Vector3 vector);

    void JoyStickClick(Vector3 vector);

}
