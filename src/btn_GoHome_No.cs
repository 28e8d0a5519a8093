using UnityEngine;
using UnityEngine.UI;

public class btn_GoHome_No : MonoBehaviour
{
    Button btn;
    // Start is called before the first frame update
    void Start()
    {
        btn= GetComponent<Button>();
        btn.onClick.AddListener(ClosePanel);
    }

    /// <summary>
    /// Hides the parent object, so this button must sit directly under the panel it closes.
    /// </summary>
    private void ClosePanel() {
        transform.parent.gameObject.SetActive(false);
    }
}
