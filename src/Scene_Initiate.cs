/*
 * Before any scene loads, switches to the DataLoad scene unless the starting scene is already
 * DataLoad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_Initiate : MonoBehaviour
{
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    static void FirstLoad()
    {
        if (SceneManager.GetActiveScene().name.CompareTo("DataLoad") != 0)
        {
            SceneManager.LoadScene("DataLoad");
        }
    }
}
