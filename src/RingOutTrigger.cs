/*
 * The trigger-exit handler has an empty body, so leaving the trigger does nothing.
 */
using UnityEngine;

public class RingOutTrigger : MonoBehaviour
{
	void OnTriggerExit (Collider collider)
	{
	}
}
