using UnityEngine;
using UnityEngine.SceneManagement;

public class Combine_Scene : MonoBehaviour
{
    [Header("Name of scene to combine")]
    public string scene_name;

    // Start is called before the first frame update
    void Start()
    {
        // Additive mode keeps the current scene loaded; scene_name must be in the build's scene
        // list.
        SceneManager.LoadScene(scene_name, LoadSceneMode.Additive);
    }
}
