/*
 * Serializable record of player progress: stat levels, the three currency balances, mining
 * efficiency, audio volumes, skills, owned item codes, tooltip state and missions. Each list
 * getter returns the stored list itself, so a caller who adds to or removes from it changes this
 * record directly. The setters store values as given, with no range or duplicate checks.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity's serializer includes public fields of a class marked Serializable, which is why every
/// stored value here is a public field.
/// </summary>
[System.Serializable]
public class CharacterData{
    public int damageLevel;
    public int manarefillLevel;
    public int hpLevel;

    public long money;
    public long soulStone;
    public long gemStone;

    public int minningEfficient;

    public float volumeBgm;
    public float volumeSFX;

    /// <summary>
    /// The lists are created when the field is declared, so a new instance never holds a null list
    /// and the Add methods work at once.
    /// </summary>
    public List<CharacterSkillInfo> skillList = new List<CharacterSkillInfo>();
    public List<string> userItemList = new List<string>();

    public CharacterTooltipInfo tooltip = new CharacterTooltipInfo();

    public List<CharacterMissionInfo> missionList = new List<CharacterMissionInfo>();

    /// <summary>
    /// Appends without checking for an existing entry, so adding the same mission twice stores it
    /// twice.
    /// </summary>
    public void SetMissionInfo(CharacterMissionInfo missionInfo){
        missionList.Add(missionInfo);
    }
    
    public List<CharacterMissionInfo> GetMissionList(){
        return missionList;
    }

    public void SetCharacterStat(int damageLevel, int manarefillLevel, int hpLevel){
        this.damageLevel = damageLevel;
        this.manarefillLevel = manarefillLevel;
        this.hpLevel = hpLevel;
    }

    public int GetDamageLevel(){
        return damageLevel;
    }

    public int GetManarefillLevel(){
        return manarefillLevel;
    }

    public int GetHpLevel(){
        return hpLevel;
    }
    
    public void SetCharacterAccount(long money, long soulStone, long gemStone){
        this.money = money;
        this.soulStone = soulStone;
        this.gemStone = gemStone;
    }

    public long GetMoney(){
        return money;
    }

    public long GetSoulStone(){
        return soulStone;
    }

    public long GetGemStone(){
        return gemStone;
    }
	
	/// <summary>
	/// Builds the skill record through its setters and appends it. Skill names are not checked
	/// against existing entries, so one skill can appear more than once.
	/// </summary>
	public void AddSkill(string skillName, int level, bool isEquiped){
        CharacterSkillInfo skillInfo = new CharacterSkillInfo();
        skillInfo.SetSkillName(skillName);
        skillInfo.SetSkillLevel(level);
        skillInfo.Equip(isEquiped);
        skillList.Add(skillInfo);
    }

    public List<CharacterSkillInfo> GetSkillList(){
        return skillList;
    }

    /// <summary>
    /// Item codes are kept as plain strings in the order they are saved, and duplicates are kept.
    /// </summary>
    public void SaveUserItem(string itemCode){
        userItemList.Add(itemCode);
    }

    public List<string> GetUserItemList(){
        return userItemList;
    }

    public void SetVolumeBgm(float volumeBgm){
        this.volumeBgm = volumeBgm;
    }

    public float GetVolumeBgm(){
        return this.volumeBgm;
    }

    public void SetVolumeSFX(float volumeSFX){
        this.volumeSFX = volumeSFX;
    }

    public float GetVolumeSFX(){
        return this.volumeSFX;
    }

    public void SetMinningEffficient(int minningEfficient){
        this.minningEfficient = minningEfficient;
    }

    public int GetMinningEfficient(){
        return this.minningEfficient;
    }
}
