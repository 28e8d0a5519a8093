/// <summary>
/// The player's five stat levels. All start at level 0; Damage and ManaRefill are paid with gold,
/// HP with gems, and DamageRate and Boost are raised by blade and boost items.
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
        // Base gold cost, base gem cost.
        Damage = new Stat(10, 1);
        DamageRate = new Stat(100, 5);
        Boost = new Stat(100, 5);
        HP = new Stat(100, 5);
        ManaRefill = new Stat(100, 5);
    }
}
