using UnityEngine;

/// <summary>
/// Rolls an upgrade attempt; SuccessReinforce must be called separately to apply it.
/// </summary>
public class Reinforce_Manager
{
    public bool Reinforce(Equipment_Item item)
    {
        // 강화 성공 확률 구하기
        int random = Random.Range(1, 101);

        // The roll is 1..100 and at most the rate, so a rate of 50 wins on 1..50, 50 percent.
        if (random <= item.GetUpgradeSuccessRate() && !item.NextLevelToString().Equals("MAX"))
        {
            // 강화 성공
            return true;
        }
        else
        {
            return false;
        }
    }

    public void SuccessReinforce(Equipment_Item item)
    {
        // 아이템 레벨업.
        item.LevelUP();
    }

}
