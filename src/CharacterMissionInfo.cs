/// <summary>
/// Serializable per-ore mining record: the count mined, six level-completion flags and an
/// efficiency level.
/// </summary>
[System.Serializable]
public class CharacterMissionInfo
{
    public string oreName;
    public int minningNum;
    public bool completeLevel1;
    public bool completeLevel2;
    public bool completeLevel3;
    public bool completeLevel4;
    public bool completeLevel5;
    public bool completeLevel6;
    public int efficientLevel;
}
