using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named actions: DungeonHunter_JActions registers each JAction under a name, and buttons and
/// triggers run it by that name. The map is static, so it lives for the whole game.
/// </summary>
public class JEventHandler
{
    private static Dictionary<string, JAction> actionMap = new Dictionary<string, JAction>();

    /// <summary>
    /// Registering a name again replaces its action, so a scene that registers again on every load
    /// does not fail.
    /// </summary>
    public static void AddJAction(string eventName, JAction action)
    {
        actionMap[eventName] = action;
    }

    /// <summary>
    /// Runs the action registered under eventName; an unknown name is only logged.
    /// </summary>
    public static void HandleEvent(string eventName)
    {
        if (actionMap.ContainsKey(eventName))
        { actionMap[eventName].Action(); }

        else
        {
            Debug.Log(eventName + "에 해당하는 액션이 없습니다.");
        }
    }
}
