/*
 * Contract for observers that are notified through one parameterless update call.
 */
using UnityEngine;

public interface JObserver
{
    void UpdateObserver();
}
