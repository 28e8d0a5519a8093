/*
 * Startup setup, all run in Awake. It first sets the player's defaults: character prefab, mana,
 * the item catalog and zero balances. Then CharacterDataController loads saved data, the screen is
 * kept from sleeping, and on screens wider than 1280 pixels the resolution is lowered based on the
 * aspect ratio.
 */
using UnityEngine;

public class DungeonHunter_ServerData: MonoBehaviour {

    void Awake(){
        Debug.Log("<<Server data loading start...>>");
        // SetData runs first, so the item catalog and zero balances are already in place when
        // LoadData runs.
        SetData();
        CharacterDataController.instance.LoadData();
        Debug.Log("<<Server data loading complete!!!>>");
        // Keeps the screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        float screenWidth = Screen.width;
        float screenHeight = Screen.height;

        Debug.Log(Screen.dpi);
        // Screens 1280 pixels wide or narrower keep their native resolution.
        if (screenWidth > 1280){
            float aspectRatio = screenWidth / screenHeight;
            // Example: 2560x1440 gives 1.777, which falls in this band and becomes 1280x720.
            // 2560x1600 gives exactly 1.6 and becomes 1280x800.
            if (aspectRatio > 1.7f && aspectRatio < 1.8f){
                Debug.Log("16:9");
                Screen.SetResolution(1280, 720, true);
            }
            else if (aspectRatio > 1.59f && aspectRatio < 1.61f){
                Debug.Log("16:10");
                Screen.SetResolution(1280, 800, true);
            }
            else if (aspectRatio == 2)
            {
                Debug.Log("19:8");
                Screen.SetResolution(1440, 720, true);
            }
            else if (aspectRatio > 2f && aspectRatio < 2.1f){
                Debug.Log("19.5:8");
                Screen.SetResolution(1480, 720, true);
            }
            else{
                Debug.Log("Unkwon big size");
                // Any other wide screen is halved in each dimension with integer division, for
                // example 1920x1440 (4:3) becomes 960x720.
                Screen.SetResolution((int)(screenWidth) / 2, (int)(screenHeight) / 2, true);
            }
        }
    }
    
    /// <summary>
    /// Character prefab index 2 is fixed here. SetItem runs before the four balances are set to
    /// zero.
    /// </summary>
    public void SetData(){
        Player_Manager playerManager = Player_Manager.instance;
        playerManager.SetCharacterPrefab(2);
        
        Ability_Manager ability_Manager = playerManager.ability_Manager;
        ability_Manager.ResetMana();
        
        Account_Manager accountManager = playerManager.account_Manager;
        SetItem();
        accountManager.SetMoney(0);
        accountManager.SetSoulStone(0);
        accountManager.SetGemStone(0);
        accountManager.SetDiamond(0);
        Debug.Log("Loading player ability");
    }
    
    /// <summary>
    /// Registers thirteen item instances. Each constructor runs the item's Init through the Item
    /// base constructor, so equipment rolls its extra options here.
    /// </summary>
    public void SetItem(){
        Item_Manager.instance.RegisterItem(new Boost());
        Item_Manager.instance.RegisterItem(new GoldBoost());
        Item_Manager.instance.RegisterItem(new PlatinumBoost());
        Item_Manager.instance.RegisterItem(new DiaBoost());

        Item_Manager.instance.RegisterItem(new SteelBlade());
        Item_Manager.instance.RegisterItem(new GoldBlade());
        Item_Manager.instance.RegisterItem(new PlatinumBlade());
        Item_Manager.instance.RegisterItem(new DiaBlade());

        Item_Manager.instance.RegisterItem(new GoldMineTicket());
        Item_Manager.instance.RegisterItem(new JewerlyMineTicket());

        Item_Manager.instance.RegisterItem(new TestArmor1());
        Item_Manager.instance.RegisterItem(new TestArmor2());
        Item_Manager.instance.RegisterItem(new TestWeapon1());
    }
}
