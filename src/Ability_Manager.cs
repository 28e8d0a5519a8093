/*
 * Computes the player's damage, boost, mana refill and mana cap from the stat levels on
 * Player_Manager.instance, and holds current mana. Mana changes go through AddMana,
 * AddManaPersent, SubMana or ResetMana. Each of these then pushes the new value to the MP bar,
 * once SetMPBar has supplied one.
 */
using UnityEngine;

public class Ability_Manager
{
    /// <summary>
    /// Current mana; it starts at 0 until ResetMana fills it to the cap.
    /// </summary>
    private float mana;
    private MP_Bar mp_Bar;

    private int damageGap = 10;

    public int GetStatDamage()
    {
        // The random spread narrows as damage grows, and Random.Range on ints excludes its max.
        // Under 100 the result is 90 to 100 percent of GetDamage, truncated. GetDamage is
        // recomputed on every call.
        if (GetDamage() < 100)
        {
            return (int)(GetDamage() * (90 + Random.Range(0, 11)) * 0.01f);
        }

        else if (GetDamage() < 1000)
        {
            return (int)(GetDamage() * (95 + Random.Range(0, 6)) * 0.01f);
        }

        else if (GetDamage() < 10000)
        {
            return (int)(GetDamage() * (98 + Random.Range(0, 3)) * 0.01f);
        }

        else
        {
            return (int)(GetDamage() * (99 + Random.Range(0, 2)) * 0.01f);
        }
    }

    public int GetDamage()
    {
        int statLevel = Player_Manager.instance.statPoint_Manager.Damage.Value;

        // Base 2 plus each level's increment: level 3 gives 2 + 2 + 2 + 2 = 8, and level 0 gives
        // 2.
        int damage = 2;
        for (int i = 0; i < statLevel; i++)
        {
            damage += GetUpgradeDamagePoint(i);
        }

        return damage;
    }

    public int GetUpgradeDamagePoint()
    {
        // This is the increment the next level would add, since GetDamage already sums the levels
        // below the current one.
        return GetUpgradeDamagePoint(Player_Manager.instance.statPoint_Manager.Damage.Value);
    }

    public int GetUpgradeDamagePoint(int level)
    {
        // The tiers divide by 10, 5 and 2 (10 * 0.25 truncates to 2). Level 299 gives 31, level
        // 300 gives 63 and level 500 gives 254.
        if (level < 300)
        {
            return (level / damageGap) + 2;
        }

        else if(level < 500)
        {
            return (level / (int)(damageGap * 0.5f)) + 3;
        }

        else
        {
            return (level / (int)(damageGap * 0.25f)) + 4;
        }
    }

    public float GetBoost()
    {
        // Boost level 2 gives 110 + 40 = 150.
        return 110 + ((float)Player_Manager.instance.statPoint_Manager.Boost.Value * 20);
    }

    public int GetUpgradeManaRefillPoint()
    {
        return 1;
    }

    public void ResetMana()
    {
        mana = GetMaxMana();

        UpdateMPBar();
    }

    public float GetMana()
    {
        return mana;
    }

    public float GetManaRefill()
    {
        return Player_Manager.instance.statPoint_Manager.ManaRefill.Value * 3;
    }

    public int GetMaxMana()
    {
        // HP level 4 gives 20 + 20 = 40.
        return 20 + ((Player_Manager.instance.statPoint_Manager.HP.Value) * 5);
    }

    public void AddMana(float energy)
    {
        // The result is clamped to 0..GetMaxMana, so negative energy drains mana without going
        // below zero.
        mana += energy;

        if (mana > GetMaxMana())
        {
            mana = GetMaxMana();
        }

        else if(mana < 0)
        {
            mana = 0;
        }

        UpdateMPBar();
    }

    public void AddManaPersent(float percent)
    {
        // Adds a percent of the cap: with a cap of 40, a percent of 25 adds 10. Only the upper
        // limit is applied here.
        mana += GetMaxMana() * percent * 0.01f;

        if (mana > GetMaxMana())
        {
            mana = GetMaxMana();
        }

        UpdateMPBar();
    }

    public bool IsEnoughMana(float energy)
    {
        if(mana >= energy)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Succeeds when mana covers the cost, as IsEnoughMana; otherwise mana is set to 0 and false is
    /// returned.
    /// </summary>
    public bool SubMana(float mana)
    {
        if (this.mana >= mana)
        {
            this.mana -= mana;
            UpdateMPBar();
            return true;
        }

        else
        {
            this.mana = 0;
            UpdateMPBar();
            return false;
        }
    }

    public void SetMPBar(MP_Bar mp_Bar)
    {
        this.mp_Bar = mp_Bar;
        UpdateMPBar();
    }

    private void UpdateMPBar()
    {
        // Does nothing until SetMPBar is called; the text shows mana truncated, as in 37/40.
        if (mp_Bar == null)
        {
            return;
        }

        mp_Bar.UpdateSlider(mana, GetMaxMana());
        mp_Bar.UpdateText((int)mana + "/" + GetMaxMana());
    }
}
