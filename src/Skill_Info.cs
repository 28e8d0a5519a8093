/// <summary>
/// What a pooled skill object needs to be fired: its pool name, damage percent and size.
/// </summary>
public class Skill_Info
{
    private string skillName;
    private int damageRate;
    private float size;

    public Skill_Info(string skillName, int damageRate, float size)
    {
        this.skillName = skillName;
        this.damageRate = damageRate;
        this.size = size;
    }

    public string GetSkillName()
    {
        return skillName;
    }

    public int GetDamageRate()
    {
        return damageRate;
    }

    public float GetSize()
    {
        return size;
    }
}
