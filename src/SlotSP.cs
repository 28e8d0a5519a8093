/*
 * Component holding a private value label and an up button reference, with an empty Start method.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotSP : MonoBehaviour
{
    Text value;
    Button btnUp;

    private void Start() {
    }
}
