/*
 * Tracks a player's level and experience, turning gained experience into level-ups and pushing the
 * values to an optional level text and experience bar. The UI setters can be called before or
 * after SetInfo: each refreshes its widget at once, and updates skip widgets not yet set.
 */
using UnityEngine;
using UnityEngine.UI;
public class Level_Manager
{
    private int level = 1;
    private int exp;
    private int needExp;

    private Text txt_level;
    private Exp_Bar exp_Bar;

    private HP_Bar hp_Bar;

    public Level_Manager()
    {
        needExp = GetNeedExp(level);
    }

    public void SetInfo(int level , int exp)
    {
        this.level = level;
        this.exp = exp;
        needExp = GetNeedExp(level);

        UpdateLevel();
    }


    public void GainExp(int exp)
    {
        this.exp += exp;
        // Loops so one large gain can raise several levels, with leftover experience carried into
        // the next level.
        while (this.exp >= needExp)
        {
            LevelUP();
        }
        UpdateEXPBar();
    }

    private void LevelUP()
    {
        level++;
        exp -= needExp;
        needExp = GetNeedExp(level);

        UpdateLevel();

        // Spawns a level-up effect parented to the player, once per level gained.
        Effect_Prefab tempEffect = JObject_Manager.instance.GetObject(CodeBook_Effect.LevelUP).GetComponent<Effect_Prefab>();
        tempEffect.transform.position = Player_Manager.instance.transform.position;
        tempEffect.transform.SetParent(Player_Manager.instance.transform);
        tempEffect.ActiveEffect(1.0f,1.0f);

    }

    private int GetNeedExp(int level)
    {
        // Level 1 needs 15, level 2 needs 15 + 1*(25+10) = 50, and level 3 needs 15 + 2*(25+15) =
        // 95.
        return 15 + (level - 1) * (25 + (level * 5));
    }

    public int GetLevel()
    {
        return level;
    }

    public void SetTextLevel(Text text)
    {
        txt_level = text;

        UpdateLevel();
    }

    public void SetEXPBar(Exp_Bar exp_Bar)
    {
        this.exp_Bar = exp_Bar;

        UpdateEXPBar();
    }

    private void UpdateEXPBar()
    {
        if (exp_Bar == null) return;

        exp_Bar.UpdateSlider(exp, needExp);
        exp_Bar.UpdateText(exp+"/"+needExp);
    }

    private void UpdateLevel()
    {
        if (txt_level == null) return;

        txt_level.text = level.ToString();
    }
}
