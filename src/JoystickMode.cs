/*
 * Chooses which joystick axes apply: all of them, only horizontal, or only vertical.
 */
using UnityEngine;

public enum JoystickMode
{
    AllAxis,
    Horizontal,
    Vertical
}
