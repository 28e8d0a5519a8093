/*
 * Town UI hub, kept as a singleton that persists across scene loads. Awake wires open and close
 * buttons for the mine picker, settings, efficiency and mission panels, each of which plays the UI
 * click sound and toggles its panel. The two scene changers start coroutines that load a scene
 * asynchronously, wait until it finishes, then hide the town UI and switch the player, HUD,
 * background and music for the mine or the dungeon.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TownController : MonoBehaviour
{
    /// <summary>
    /// Set by the first TownController to wake; the mine slots reach CloseChooseMine through it.
    /// </summary>
    public static TownController instance = null;

    [Header("ChooseMine")]
    public GameObject chooseMine;
    public Button btnOpen_ChooseMine;
    public Button btnClose_ChooseMine;


    [Header("Efficient")]
    public GameObject efficient;
    public Button btnOpen_Efficient;
    public Button btnClose_Efficientg;


    [Header("Mission")]
    public GameObject mission;
    public Button btnOpen_Mission;
    public Button btnClose_Mission;

    [Header("SuccessMission")]
    public SuccessMissionWindow successMissionWindow;

    [Header("Settings")]
    public GameObject setting;
    public Button btnOpen_Setting;
    public Button btnClose_Setting;


    public CanvasScaler canvasScaler;

    private void Awake() {
        // The first instance becomes the singleton; any later one destroys its own GameObject.
        if (instance == null) {
            instance = this;
        }
        else if (instance != this) {
            Destroy(this.gameObject);
        }

        btnOpen_ChooseMine.onClick.AddListener(ShowChooseMine);
        btnClose_ChooseMine.onClick.AddListener(CloseChooseMine);
        btnOpen_Setting.onClick.AddListener(ShowSetting);
        btnClose_Setting.onClick.AddListener(CloseSetting);

        btnOpen_Efficient.onClick.AddListener(ShowEfficient);
        btnClose_Efficientg.onClick.AddListener(CloseEfficient);

        btnOpen_Mission.onClick.AddListener(ShowMission);
        btnClose_Mission.onClick.AddListener(CloseMission);

        // Activating and then deactivating these panels gives their components a first Awake and
        // OnEnable while leaving both hidden.
        efficient.SetActive(true);
        efficient.SetActive(false);
        mission.SetActive(true);
        mission.SetActive(false);

        // Keeping this object across scene loads lets the loading coroutines it runs continue
        // after the new scene arrives.
        DontDestroyOnLoad(this.gameObject);

    }

    public void ShowChooseMine() {
        SFXManager.instance.PlayUIClicked();
        chooseMine.SetActive(true);
    }

    public void CloseChooseMine() {
        SFXManager.instance.PlayUIClicked();
        chooseMine.SetActive(false);
    }

    public void ShowSetting() {
        SFXManager.instance.PlayUIClicked();
        setting.SetActive(true);
    }

    public void CloseSetting() {
        SFXManager.instance.PlayUIClicked();
        setting.SetActive(false);
    }

   

    public void ShowEfficient() {
        SFXManager.instance.PlayUIClicked();
        efficient.SetActive(true);
    }

    public void CloseEfficient() {
        SFXManager.instance.PlayUIClicked();
        efficient.SetActive(false);
    }

    public void ShowMission() {
        SFXManager.instance.PlayUIClicked();
        mission.SetActive(true);
    }

    public void CloseMission() {
        SFXManager.instance.PlayUIClicked();
        mission.SetActive(false);
    }

    public void GoToMineSceneChanger() {
        StartCoroutine(LoadMine());
    }

    IEnumerator LoadMine() {
        // Waits one frame before starting the load.
        yield return null;
        // Loads the scene at build index 5 and polls isDone every frame, so the setup below runs
        // only after the scene has fully loaded.
        AsyncOperation async = Application.LoadLevelAsync(5);
        while (!async.isDone) {
            yield return null;
        }

        // Hides the town UI, moves the player, turns on the controls, mission alert and floor
        // display, then starts the world, the mine music, the dash tip and hides the town
        // background.
        TownController.instance.gameObject.SetActive(false);
        Player_Manager.instance.GoToMine();
        UIControll_Manager.instance.Show_ControllUI(true);
        UIControll_Manager.instance.ActiveMissionAlert(true);
        UIControll_Manager.instance.ActiveFloor(true);
        World_Manager.instance.GameStart();
        BGMManager.instance.PlayMine();
        ToolTip_Controller.instance.tip_Dash.Show_Tip();
        Town_Manager.instance.ShowBackground(false);
    }

    public void GoToDungeonSceneChanger() {
        StartCoroutine(LoadDungeon());
    }

    IEnumerator LoadDungeon() {
        yield return null;
        // Same load pattern with build index 8; the dungeon setup turns on the timer, hides the
        // mission alert and floor display, and calls neither GameStart nor the dash tip.
        AsyncOperation async = Application.LoadLevelAsync(8);
        while (!async.isDone) {
            yield return null;
        }

        Town_Manager.instance.ShowBackground(false);
        TownController.instance.gameObject.SetActive(false);
        Player_Manager.instance.GoToMine();
        UIControll_Manager.instance.Show_ControllUI(true);
        UIControll_Manager.instance.ActiveTimer(true);
        UIControll_Manager.instance.ActiveMissionAlert(false);
        UIControll_Manager.instance.ActiveFloor(false);
        BGMManager.instance.PlayDungeon();
    }
}
