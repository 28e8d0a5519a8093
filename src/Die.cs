/*
 * On Start, hooks the attached Button so a click plays the UI click sound, kills the player, hides
 * the button's parent and triggers game over, in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public class Die : MonoBehaviour
{
    private Button btn;

    private void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(DiePlayer);
    }

    private void DiePlayer()
    {
        SFXManager.instance.PlayUIClicked();
        Player_Manager.instance.Die();
        transform.parent.gameObject.SetActive(false);
        World_Manager.instance.GameOver();
    }
}
