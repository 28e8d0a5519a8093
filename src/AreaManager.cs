/*
 * Keeps a registry of area codes grouped by tier and hands out a random area object for a
 * requested tier. The constructor fills the registry once through AddArea. GetArea then picks one
 * code of that tier at random, fetches its object from JObject_Manager and turns it by a random
 * angle about the vertical axis.
 */
using System.Collections.Generic;
using UnityEngine;

public class AreaManager
{
    /// <summary>
    /// Maps a tier number to every area code registered for it; a code added twice is drawn twice
    /// as often.
    /// </summary>
    Dictionary<int, List<string>> areaBook = new Dictionary<int, List<string>>();

    public AreaManager()
    {
        // Registers 26 codes: one each for Colosseum and BOSS, and six each for the four middle
        // tiers.
        AddArea(CodeBook_Area.Area0000, (int)AreaTier.Colosseum);

        AddArea(CodeBook_Area.Area0101, (int)AreaTier.MonsnerCamp);
        AddArea(CodeBook_Area.Area0102, (int)AreaTier.MonsnerCamp);
        AddArea(CodeBook_Area.Area0103, (int)AreaTier.MonsnerCamp);
        AddArea(CodeBook_Area.Area0104, (int)AreaTier.MonsnerCamp);
        AddArea(CodeBook_Area.Area0105, (int)AreaTier.MonsnerCamp);
        AddArea(CodeBook_Area.Area0106, (int)AreaTier.MonsnerCamp);

        AddArea(CodeBook_Area.Area0201, (int)AreaTier.WildAnimal);
        AddArea(CodeBook_Area.Area0202, (int)AreaTier.WildAnimal);
        AddArea(CodeBook_Area.Area0203, (int)AreaTier.WildAnimal);
        AddArea(CodeBook_Area.Area0204, (int)AreaTier.WildAnimal);
        AddArea(CodeBook_Area.Area0205, (int)AreaTier.WildAnimal);
        AddArea(CodeBook_Area.Area0206, (int)AreaTier.WildAnimal);

        AddArea(CodeBook_Area.Area0301, (int)AreaTier.Undead);
        AddArea(CodeBook_Area.Area0302, (int)AreaTier.Undead);
        AddArea(CodeBook_Area.Area0303, (int)AreaTier.Undead);
        AddArea(CodeBook_Area.Area0304, (int)AreaTier.Undead);
        AddArea(CodeBook_Area.Area0305, (int)AreaTier.Undead);
        AddArea(CodeBook_Area.Area0306, (int)AreaTier.Undead);

        AddArea(CodeBook_Area.Area0401, (int)AreaTier.SandHazard);
        AddArea(CodeBook_Area.Area0402, (int)AreaTier.SandHazard);
        AddArea(CodeBook_Area.Area0403, (int)AreaTier.SandHazard);
        AddArea(CodeBook_Area.Area0404, (int)AreaTier.SandHazard);
        AddArea(CodeBook_Area.Area0405, (int)AreaTier.SandHazard);
        AddArea(CodeBook_Area.Area0406, (int)AreaTier.SandHazard);

        AddArea(CodeBook_Area.Area0909, (int)AreaTier.BOSS);

    }

    public GameObject GetArea(int tier)
    {
        // An unregistered tier logs a message and returns null, so callers must handle a null
        // area.
        if (areaBook.ContainsKey(tier) == false)
        {
            Debug.Log("등록되지 않은 티어의 영역 호출 " + tier);
            return null;
        }
        string code = areaBook[tier][Random.Range(0, areaBook[tier].Count)];
        GameObject area = JObject_Manager.instance.GetObject(code);

        // The int overload of Random.Range excludes its upper bound, so this yields 0, 1 or 2 and
        // the area turns by 0, 90 or 180 degrees.
        int rndRotate = Random.Range(0, 3);

        area.transform.rotation = Quaternion.Euler(0f, 90f * rndRotate, 0f);
        return area;
    }

    #region data


    void AddArea(string name, int tier)
    {
        if (areaBook.ContainsKey(tier) == false)
        {
            areaBook.Add(tier, new List<string>());
        }
        areaBook[tier].Add(name);
    }

    #endregion data
}
