/*
 * Contract for objects that run one parameterless action when invoked.
 */
using UnityEngine;

public interface JAction
{
    void Action();
}
