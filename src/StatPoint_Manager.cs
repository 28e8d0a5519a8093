/// <summary>
/// The player's stat levels, all from 0. The costs are base gold and gem costs per level.
/// </summary>
public class StatPoint_Manager
{
    public Stat Damage;
    public Stat DamageRate;
    public Stat Boost;
    public Stat HP;
    public Stat ManaRefill;

    public StatPoint_Manager()
    {
        Damage = new Stat(10, 1);
        DamageRate = new Stat(100, 5);
        Boost = new Stat(100, 5);
        HP = new Stat(100, 5);
        ManaRefill = new Stat(100, 5);
    }
}
