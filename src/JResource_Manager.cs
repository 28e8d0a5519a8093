using System.Collections;
using UnityEngine;

public class JResource_Manager : MonoBehaviour
{
    /// <summary>
    /// Static, so entries outlive scene loads. Keyed by GameObject name; a repeated name replaces
    /// the older resource.
    /// </summary>
    static Hashtable resourceTable = new Hashtable();

    private JResource_Manager()
    { }

    static public void AddJResource(JResource jResource)
    { resourceTable[jResource.name] = jResource; }

    /// <summary>
    /// Missing names log and return null.
    /// </summary>
    static public JResource GetJResource(string name)
    {
        if (resourceTable.Contains(name))
        { return (JResource)resourceTable[name]; }
        else
        {
            Debug.Log("JResource Manager Error --> Not exist JResource : " + name);
            return null;
        }
    }
}
