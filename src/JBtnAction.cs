/*
 * Base for button scripts: Awake subscribes the subclass's SetBtnAction to this object's Button
 * click.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class JBtnAction : MonoBehaviour
{
    private Button btn; // 버튼에게 Action 할당할 때 사용

    void Awake()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(SetBtnAction);
    }

    protected abstract void SetBtnAction();
}
