/// <summary>
/// Area tiers, the middle digits of an area code (Area0101 is a MonsnerCamp area, Area0909 the
/// BOSS area). The int values are the keys of AreaManager: the centre cell asks tier 0 and
/// WorldData.GetRandomAreaTier gives 9.
/// </summary>
public enum AreaTier
{
    Colosseum = 0,
    MonsnerCamp = 1,
    WildAnimal = 2,
    Undead = 3,
    SandHazard = 4,
    BOSS = 9
}
