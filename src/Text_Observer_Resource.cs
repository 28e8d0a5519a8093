/*
 * Label that mirrors a JResource value. Start finds the resource by GameObject name and attaches
 * itself as an observer, and each notification rewrites the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Observer_Resource : MonoBehaviour, JObserver
{
    private Text text;

    private JResource resource;
    public string resourceName;

    void Start()
    {
        text = GetComponent<Text>();

        // If no object has that name, the label stays unattached and unchanged.
        var objCheck = GameObject.Find(resourceName);
        if (objCheck == null)
        {
            Debug.Log("Text_Observer_Resource --> Attach Fail... does not exist JResource : " + resourceName);
            return;
        }
        resource = GameObject.Find(resourceName).GetComponent<JResource>();
        resource.AttachObserver(this);
        UpdateObserver();
    }

    public void UpdateObserver()
    {
        text.text = resource.GetValue().ToString();
    }

}
