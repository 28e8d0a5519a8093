using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build, composed when each loads: the objects the code finds by name and the
/// scripts the scene holds, in an order that lets each Awake find the singletons it uses.
/// </summary>
public static partial class Scenes
{
    /// <summary>
    /// Build index -> scene name. The mine (5) and the dungeon (8) are loaded by index
    /// (TownController); the others by the names in SceneManager.LoadScene and the GoTo* actions.
    /// </summary>
    public static readonly string[] Build =
    {
        "DataLoad", "UI_Town", "UI_New_Shop", "UI_Skill", "UI_Stat", "Mine", "UI_Inventory",
        "UI_New_Equipment", "Dungeon", "UI_Reinforce", "Multi", "LavaMaze_Scene",
    };

    static bool registered;

    /// <summary>
    /// Sets the build's scene list and layers, and composes each scene as it loads. Once per process.
    /// </summary>
    public static void Register()
    {
        if (registered) return;
        registered = true;
        PlayerLoop.buildScenes = Build;
        // The project's layer collision matrix: the skill shots (layer 18) meet only the ores and
        // boxes (layer 9).
        for (int layer = 0; layer < 32; layer++)
            if (layer != 9) Physics.IgnoreLayerCollision(18, layer);
        SceneManager.sceneLoaded += Compose;
    }

    public static void Compose(Scene scene, LoadSceneMode mode)
    {
        switch (scene.name)
        {
            case "DataLoad": DataLoad(); break;
            case "UI_Town": UI_Town(); break;
            case "UI_Skill": UI_Skill(); break;
            case "Mine": Mine(); break;
            case "UI_New_Shop": UI_New_Shop(); break;
            case "UI_Inventory": case "UI_New_Equipment": UI_New_Equipment(); break;
            case "Multi": Multi(); break;
            case "LavaMaze_Scene": LavaMaze_Scene(); break;
            case "UI_Stat": UI_Stat(); break;
            case "Dungeon": Dungeon(); break;
        }
    }

    /// <summary>
    /// The first scene: the singletons kept across scenes (the town menu among them, since
    /// GoToTown shows it before the town loads), then the setup scripts, which register the prefab
    /// and image paths, load the character, register the items, load the saved data and the named
    /// actions, and send the game on to the town ("GoToTown" when they start).
    /// </summary>
    public static void DataLoad()
    {
        // The pools (JObject_Manager finds WaitList, RentalList, SampleList) and the world map
        // (World_Map, found by WorldGenerator) are kept with the world manager.
        Make<World_Manager>("World_Manager", null,
            w => Children(w.transform, "WaitList", "RentalList", "SampleList", "World_Map"),
            typeof(JObject_Manager));
        Make<BGMManager>("BGMManager", null, null, typeof(AudioSource));
        Make<SFXManager>("SFXManager", null, null, typeof(AudioSource));
        // The shared background of the tips holds the button that closes them.
        Make<ToolTip_Controller>("ToolTip_Controller", null, t => Make<CloseTip>("CloseTip",
            Hidden(t.transform, "background", "tip_Dash", "tip_Stat", "tip_Mission", "tip_LearnSkill", "tip_ActiveSkill")[0].transform,
            null, typeof(Button)));
        // The play HUD, hidden in town; the floor label is part of the controller.
        Make<UIControll_Manager>("UIControll_Manager", null, u =>
        {
            Hidden(u.transform, "controller", "timer", "missionAlert", "text_Money", "text_Gem");
            u.text_Floor = Make<Text>("text_Floor", u.transform.Find("controller"));
            MineHud(u.transform.Find("controller"));
            SkillHud(u.transform.Find("controller"));
            u.transform.Find("timer").gameObject.AddComponent<DungeonTimer>();
        });
        Make<Town_Manager>("Town_Manager");
        Make<AdmobReward>("AdmobReward");
        // The result popup: its "Canvas" is hidden by UI_ResultManager.Start until a result shows.
        Make<UI_ResultManager>("UI_ResultManager", null,
            r => ResultButtons(r.resultPanel = Make<Result_Panel>("Result_Panel", Children(r.transform, "Canvas")[0].transform)));
        // The town menu (hidden in the mines): its panels, each with its close button inside.
        Make<TownController>("TownController", null, t =>
        {
            t.chooseMine = Panel(t.transform, "chooseMine", "btnClose_ChooseMine", out t.btnClose_ChooseMine);
            MineList(t.chooseMine.transform);
            DungeonEntry(t.chooseMine.transform);
            t.efficient = Panel(t.transform, "efficient", "btnClose_Efficientg", out t.btnClose_Efficientg);
            // The panels' row prefabs, copied once per efficiency and per mission.
            t.efficient.AddComponent<Panel_EfficientController>().slotEfficient = Resources.Load<GameObject>("UI/Prefab/SlotEfficient");
            t.mission = Panel(t.transform, "mission", "btnClose_Mission", out t.btnClose_Mission);
            t.mission.AddComponent<PanelMissionController>().slotMission = Resources.Load<GameObject>("UI/Prefab/SlotMission");
            // The town's button that shows while a mission waits to be claimed; it opens the missions.
            t.successMissionWindow = Make<SuccessMissionWindow>("successMissionWindow", t.transform,
                w => w.GetComponent<Button>().onClick.AddListener(t.ShowMission), typeof(Button));
            t.setting = Panel(t.transform, "setting", "btnClose_Setting", out t.btnClose_Setting);
            Make<BGMBar>("BGMBar", t.setting.transform, null, typeof(Slider));
            Make<SFXBar>("SFXBar", t.setting.transform, null, typeof(Slider));
            Make<BtnClear>("BtnClear", t.setting.transform, null, typeof(Button));
        }, typeof(CanvasScaler));
        Make<Player_Manager>("Player", null, p =>
        {
            p.tag = "Player";
            p.GetComponent<Rigidbody>().useGravity = false;
            Children(p.transform, "Character");
        }, typeof(Rigidbody), typeof(SphereCollider));
        Make<CharacterDataController>("CharacterDataController");
        Make<Start_Trigger>("DataLoad", null, s => s.msg = "GoToTown",
            typeof(DungeonHunter_Effects), typeof(DungeonHunter_Images), typeof(CodeBook_OreName),
            typeof(DungeonHunter_ServerData), typeof(DungeonHunter_JActions));
    }

    /// <summary>
    /// The town, around the kept town menu: the account labels, the buttons to the other scenes,
    /// the buttons that enter the gold and jewel mines (open while their ticket is owned, which
    /// each town load checks), and the quit dialog opened with Escape.
    /// </summary>
    public static void UI_Town()
    {
        AccountLabels();
        Make<BtnGoldMineController>("BtnGoldMineController", null, null, typeof(Button), typeof(BtnSetSilverMine));
        Make<BtnJewerlyMineController>("BtnJewerlyMineController", null, null, typeof(Button), typeof(BtnSetGoldMine));
        foreach (var msg in new[] { "GoToShop", "GoToSkill", "GoToStat", "GoToInventory" })
            Make<Btn_OnClick_Trigger>(msg, null, b => b.msg = msg, typeof(Button));
        Make<BtnLobby>("BtnLobby", null, null, typeof(Button));
        Make<BtnLavaMine>("BtnLavaMine", null, null, typeof(Button));
        Make<CloseCheck>("CloseCheck", null, c =>
        {
            c.checkClose = Hidden(c.transform, "checkClose")[0];
            Make<ExitGame>("ExitGame", c.checkClose.transform, null, typeof(Button));
            Make<btn_GoHome_No>("btn_GoHome_No", c.checkClose.transform, null, typeof(Button));
        });
    }

    /// <summary>
    /// Composes one object as a scene holds it: created inactive (under parent), given the
    /// components of before and then T, set up by set, its null inspector references filled, then
    /// activated: Awake and OnEnable run now (once its parents are active), Start on the next frame.
    /// </summary>
    public static T Make<T>(string name, Transform parent = null, Action<T> set = null, params Type[] before) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        if (parent != null) go.transform.SetParent(parent, false);
        foreach (var type in before) go.AddComponent(type);
        var component = go.AddComponent<T>();
        set?.Invoke(component);
        PlayerLoop.FillReferences(go);
        go.SetActive(true);
        return component;
    }

    /// <summary>
    /// Plain children. FillReferences fills a field named like a child with that child.
    /// </summary>
    public static GameObject[] Children(Transform parent, params string[] names)
    {
        var children = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            children[i] = new GameObject(names[i]);
            children[i].transform.SetParent(parent, false);
        }
        return children;
    }

    /// <summary>
    /// Children that start hidden (panels, pop-ups, tips) until the code shows them.
    /// </summary>
    public static GameObject[] Hidden(Transform parent, params string[] names)
    {
        var children = Children(parent, names);
        foreach (var child in children) child.SetActive(false);
        return children;
    }

    /// <summary>
    /// A hidden panel with its close button inside.
    /// </summary>
    static GameObject Panel(Transform parent, string name, string closeName, out Button close)
    {
        var panel = Hidden(parent, name)[0];
        close = Make<Button>(closeName, panel.transform);
        return panel;
    }
}
