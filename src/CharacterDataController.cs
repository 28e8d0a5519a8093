using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Saves the player's progress as JSON in a file under Application.persistentDataPath and reads it
/// back into the managers. Kept across scenes; data holds the last saved or loaded snapshot, and
/// stays null until a save exists.
/// </summary>
public class CharacterDataController : MonoBehaviour
{
    public static CharacterDataController instance = null;

    public static CharacterData data = null;

    private static readonly string fileName = "CharacterData.json";

    // 모든 광물에 붙는 공용 채굴 효율의 이름 (Mission.MissionComplete 와 같음)
    private static readonly string allOre = "all";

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

    private string GetPath()
    {
        return Path.Combine(Application.persistentDataPath, fileName);
    }

    /// <summary>
    /// Builds a new snapshot from the managers each time, since CharacterData only appends to its
    /// lists, and writes it to the file.
    /// </summary>
    public void SavaData()
    {
        data = new CharacterData();

        Player_Manager player = Player_Manager.instance;

        StatPoint_Manager statPoint_Manager = player.statPoint_Manager;
        data.SetCharacterStat(statPoint_Manager.Damage.Value, statPoint_Manager.ManaRefill.Value, statPoint_Manager.HP.Value);

        Account_Manager account_Manager = player.account_Manager;
        data.SetCharacterAccount(account_Manager.GetMoney(), account_Manager.GetSoulStone(), account_Manager.GetGemStone());

        data.SetMinningEffficient(World_Manager.instance.efficient_Manager.GetEfficientLevel(allOre));

        data.SetVolumeBgm(BGMManager.instance.GetVolume());
        data.SetVolumeSFX(SFXManager.instance.GetVolume());

        SaveSkill(player.skill_Manager.GetSkillList());
        SaveSkill(player.skill_Manager.GetSkillList_E());

        List<ItemBlade> itemList = player.GetBladeItemList();
        for (int i = 0; i < itemList.Count; i++)
        {
            data.SaveUserItem(itemList[i].ItemCode);
        }

        ToolTip_Controller.instance.SetToolTipInfo(data);

        SaveMission();

        File.WriteAllText(GetPath(), JsonUtility.ToJson(data));
        Debug.Log("Save CharacterData : " + GetPath());
    }

    private void SaveSkill(List<NewSkill> skillList)
    {
        Skill_Manager skill_Manager = Player_Manager.instance.skill_Manager;
        for (int i = 0; i < skillList.Count; i++)
        {
            string skillName = skillList[i].GetSkillName();
            data.AddSkill(skillName, skillList[i].GetSkillLevel(), skill_Manager.IsSettedSkill(skillName));
        }
    }

    /// <summary>
    /// One entry per ore: its mining count, which of its six missions are completed, and its own
    /// efficiency level when that ore has one.
    /// </summary>
    private void SaveMission()
    {
        Mission_Manager mission_Manager = World_Manager.instance.mission_Manager;
        Efficient_Manager efficient_Manager = World_Manager.instance.efficient_Manager;
        Dictionary<string, CharacterMissionInfo> infoMap = new Dictionary<string, CharacterMissionInfo>();

        List<Mission> missionList = mission_Manager.GetMissionList();
        for (int i = 0; i < missionList.Count; i++)
        {
            Mission mission = missionList[i];
            if (!infoMap.ContainsKey(mission.oreName))
            {
                CharacterMissionInfo missionInfo = new CharacterMissionInfo();
                missionInfo.oreName = mission.oreName;
                missionInfo.minningNum = mission_Manager.GetMinningLog(mission.oreName);
                if (efficient_Manager.GetEfficientList().Contains(mission.oreName))
                {
                    missionInfo.efficientLevel = efficient_Manager.GetEfficientLevel(mission.oreName);
                }
                infoMap.Add(mission.oreName, missionInfo);
                data.SetMissionInfo(missionInfo);
            }

            if (mission.Condition == 3)
            {
                SetCompleteLevel(infoMap[mission.oreName], mission.level);
            }
        }
    }

    /// <summary>
    /// Without a save file nothing changes and data stays null. Otherwise every saved value is set
    /// into its manager; the skills and items must already be registered, and World_Manager must
    /// exist.
    /// </summary>
    public void LoadData()
    {
        if (!File.Exists(GetPath()))
        {
            Debug.Log("저장된 데이터가 없습니다. " + GetPath());
            return;
        }

        data = JsonUtility.FromJson<CharacterData>(File.ReadAllText(GetPath()));

        Player_Manager player = Player_Manager.instance;

        StatPoint_Manager statPoint_Manager = player.statPoint_Manager;
        statPoint_Manager.Damage.Value = data.GetDamageLevel();
        statPoint_Manager.ManaRefill.Value = data.GetManarefillLevel();
        statPoint_Manager.HP.Value = data.GetHpLevel();

        Account_Manager account_Manager = player.account_Manager;
        account_Manager.SetMoney(data.GetMoney());
        account_Manager.SetSoulStone(data.GetSoulStone());
        account_Manager.SetGemStone(data.GetGemStone());

        // The level is set, not added, so loading twice gives the same level.
        Efficient_Manager efficient_Manager = World_Manager.instance.efficient_Manager;
        efficient_Manager.LevelUPEfficient(allOre, data.GetMinningEfficient() - efficient_Manager.GetEfficientLevel(allOre));

        BGMManager.instance.SetVolume(data.GetVolumeBgm());
        SFXManager.instance.SetVolume(data.GetVolumeSFX());

        LoadSkill();

        // Adding an item runs its effect, which raises the DamageRate and Boost stats again.
        List<string> userItemList = data.GetUserItemList();
        for (int i = 0; i < userItemList.Count; i++)
        {
            if (!player.IsContainBlade(userItemList[i]))
            {
                player.AddBladeItem(Item_Manager.instance.GetItem(userItemList[i]));
            }
        }

        LoadMission();

        Debug.Log("Load CharacterData : " + GetPath());
    }

    private void LoadSkill()
    {
        Skill_Manager skill_Manager = Player_Manager.instance.skill_Manager;
        List<CharacterSkillInfo> skillList = data.GetSkillList();
        for (int i = 0; i < skillList.Count; i++)
        {
            NewSkill skill = skill_Manager.GetSkill(skillList[i].GetSkillName());
            // A saved skill the character does not carry is skipped.
            if (skill == null)
            {
                Debug.Log("없는 스킬 : " + skillList[i].GetSkillName());
                continue;
            }

            skill.SetSkillLevel(skillList[i].GetSkillLevel());
            if (skillList[i].GetIsEquiped())
            {
                skill_Manager.SetAttackSkill(skillList[i].GetSkillName());
            }
        }
    }

    /// <summary>
    /// The mining log is set to the saved number, so each mission's progress follows, and
    /// completed missions are marked completed again without paying their efficiency twice.
    /// </summary>
    private void LoadMission()
    {
        Mission_Manager mission_Manager = World_Manager.instance.mission_Manager;
        Efficient_Manager efficient_Manager = World_Manager.instance.efficient_Manager;
        List<Mission> missionList = mission_Manager.GetMissionList();
        List<CharacterMissionInfo> infoList = data.GetMissionList();

        for (int i = 0; i < infoList.Count; i++)
        {
            CharacterMissionInfo missionInfo = infoList[i];

            mission_Manager.SetMinningLog(missionInfo.oreName, missionInfo.minningNum);

            for (int j = 0; j < missionList.Count; j++)
            {
                if (missionList[j].oreName.Equals(missionInfo.oreName) && IsCompleteLevel(missionInfo, missionList[j].level))
                {
                    missionList[j].Condition = 3;
                }
            }

            if (efficient_Manager.GetEfficientList().Contains(missionInfo.oreName))
            {
                efficient_Manager.LevelUPEfficient(missionInfo.oreName, missionInfo.efficientLevel - efficient_Manager.GetEfficientLevel(missionInfo.oreName));
            }
        }
    }

    private void SetCompleteLevel(CharacterMissionInfo missionInfo, int level)
    {
        if (level == 1) { missionInfo.completeLevel1 = true; }
        if (level == 2) { missionInfo.completeLevel2 = true; }
        if (level == 3) { missionInfo.completeLevel3 = true; }
        if (level == 4) { missionInfo.completeLevel4 = true; }
        if (level == 5) { missionInfo.completeLevel5 = true; }
        if (level == 6) { missionInfo.completeLevel6 = true; }
    }

    private bool IsCompleteLevel(CharacterMissionInfo missionInfo, int level)
    {
        if (level == 1) { return missionInfo.completeLevel1; }
        if (level == 2) { return missionInfo.completeLevel2; }
        if (level == 3) { return missionInfo.completeLevel3; }
        if (level == 4) { return missionInfo.completeLevel4; }
        if (level == 5) { return missionInfo.completeLevel5; }
        if (level == 6) { return missionInfo.completeLevel6; }
        return false;
    }

    /// <summary>
    /// Deletes the save and sets everything it holds back to a new game's values, as the managers
    /// start: no stats, currencies, items, skills, missions or efficiency, and every tooltip shows
    /// again. The volumes are settings and stay.
    /// </summary>
    public void InitData()
    {
        data = null;
        File.Delete(GetPath());

        Player_Manager player = Player_Manager.instance;
        player.statPoint_Manager = new StatPoint_Manager();
        player.GetBladeItemList().Clear();
        player.skill_Manager.InitSkill();

        Account_Manager account_Manager = player.account_Manager;
        account_Manager.SetMoney(0);
        account_Manager.SetSoulStone(0);
        account_Manager.SetGemStone(0);
        account_Manager.SetDiamond(0);

        // The missions register their ores' efficiency again.
        World_Manager.instance.efficient_Manager.InitEfficient();
        World_Manager.instance.mission_Manager = new Mission_Manager();

        ToolTip_Controller.instance.InitToolTipList();
        Debug.Log("Init CharacterData : " + GetPath());
    }
}
