/*
 * Result popup kept across scene loads through a static instance. Start finds the object named
 * Canvas and hides it. ShowResult(true) waits half a second, activates it and plays the
 * in-animations; ShowResult(false) plays the out-animations, waits one second, hides it and clears
 * the world's results.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UI_ResultManager : MonoBehaviour
{
    public static UI_ResultManager instance = null;


    private GameObject panel_result;

    public GUIAnimFREE popup;
    public GUIAnimFREE background;

    public Result_Panel resultPanel;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // A second copy destroys its own object, so only the first copy stays in instance.
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
        Debug.Log("Load UI_ResultManager finish!!!");
    }

    void Start()
    {
        // GameObject.Find only finds active objects, so this must run while the Canvas is still
        // active.
        panel_result = GameObject.Find("Canvas");
        panel_result.SetActive(false);
    }

    public void ShowResult(bool show)
    {
        Debug.Log("Show Result " + show);

        if (show)
        {
            StartCoroutine("ShowPopup");
        }
        else
        {
            StartCoroutine("ClosePopup");
        }
    }

    IEnumerator ShowPopup()
    {
        yield return new WaitForSeconds(0.5f);
        panel_result.SetActive(true);

        background.PlayInAnims();
        // The fade-out is switched off while shown; ClosePopup switches it back on before the
        // out-animation plays.
        background.m_FadeOut.Enable = false;

        popup.PlayInAnims();
        popup.m_ScaleOut.Enable = false;

        yield return new WaitForSeconds(1f);
    }

    IEnumerator ClosePopup()
    {
        popup.m_ScaleOut.Enable = true;
        popup.PlayOutAnims();

        background.m_FadeOut.Enable = true;
        background.PlayOutAnims();

        // The wait lets the out-animations play before the panel is hidden.
        yield return new WaitForSeconds(1f);

        panel_result.SetActive(false);

        // Results are cleared only after the popup is hidden.
        World_Manager.instance.result_Manager.ResetResults();
    }
}
