/// <summary>
/// Serializable record of a skill's name, level and equipped flag. The fields are public, so the
/// accessors and direct field access read and write the same values.
/// </summary>
[System.Serializable]
public class CharacterSkillInfo
{
    public string skillName;
    public int skillLevel;
    public bool isEquiped;

    public void SetSkillName(string skillName)
    {
        this.skillName = skillName;
    }

    public string GetSkillName()
    {
        return skillName;
    }

    public void SetSkillLevel(int skillLevel)
    {
        this.skillLevel = skillLevel;
    }

    public int GetSkillLevel()
    {
        return skillLevel;
    }

    public void Equip(bool isEquiped)
    {
        this.isEquiped = isEquiped;
    }

    public bool GetIsEquiped()
    {
        return isEquiped;
    }
}
