/// <summary>
/// Serializable on/off flags for five tooltips, all starting as true.
/// </summary>
[System.Serializable]
public class CharacterTooltipInfo
{
    public bool tip_Dash = true;

    public bool tip_Stat = true;

    public bool tip_Mission = true;

    public bool tip_SkillLearn = true;

    public bool tip_SkillActive = true;
}
