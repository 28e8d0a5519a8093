using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The play HUD, kept across scenes: the controller (joystick and buttons), the dungeon timer, the
/// mission alert, the floor label, and the money and gem pop-ups. Each part is a GameObject that
/// the loaders switch on and off.
/// </summary>
public class UIControll_Manager : MonoBehaviour
{
    public static UIControll_Manager instance = null;

    public GameObject controller;
    public GameObject timer;
    public GameObject missionAlert;

    public Text text_Floor;

    [Header("Pop-up")]
    public Text text_Money;
    public Text text_Gem;

    // 팝업이 보이는 시간
    private float popupTime = 1f;

    private IEnumerator moneyPopup;
    private IEnumerator gemPopup;

    // 컨트롤러를 켠 시각 (플레이 시작)
    private float startTime;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Opening the controller starts a run, so the play timer counts from here.
    /// </summary>
    public void Show_ControllUI(bool show)
    {
        controller.SetActive(show);

        if (show)
        {
            startTime = Time.time;
        }
    }

    public void CloseController()
    {
        controller.SetActive(false);
    }

    /// <summary>
    /// Whole seconds since the controller was last opened.
    /// </summary>
    public int GetTime()
    {
        return (int)(Time.time - startTime);
    }

    public void ActiveTimer(bool active)
    {
        timer.SetActive(active);
    }

    public void ActiveMissionAlert(bool active)
    {
        missionAlert.SetActive(active);
    }

    public void ActiveFloor(bool active)
    {
        text_Floor.gameObject.SetActive(active);
    }

    /// <summary>
    /// Shows the gained amount for popupTime seconds; a new gain restarts the wait.
    /// </summary>
    public void ShowMoney(int money)
    {
        text_Money.text = "+" + UIText.GetCommaMoney(money);
        text_Money.gameObject.SetActive(true);

        if (moneyPopup != null)
        { StopCoroutine(moneyPopup); }
        moneyPopup = HidePopup(text_Money.gameObject);
        StartCoroutine(moneyPopup);
    }

    public void ShowGem(int num)
    {
        text_Gem.text = "+" + UIText.GetCommaMoney(num);
        text_Gem.gameObject.SetActive(true);

        if (gemPopup != null)
        { StopCoroutine(gemPopup); }
        gemPopup = HidePopup(text_Gem.gameObject);
        StartCoroutine(gemPopup);
    }

    IEnumerator HidePopup(GameObject popup)
    {
        yield return new WaitForSeconds(popupTime);
        popup.SetActive(false);
    }
}
