/// <summary>
/// World levels passed to the WorldData constructor (NomalMine passes 1). The boss mine has the
/// boss number 9, as its BOSS area tier.
/// </summary>
public enum WorldLevel
{
    BossMine = 9
}
