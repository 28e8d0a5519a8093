/*
 * Mining goal for one ore at a given level. Condition moves from 0 (no progress) to 1 (some mined)
 * to 2 (target reached), and MissionComplete sets it to 3. Completing a mission raises mining
 * efficiency for that ore and for "all", then writes a log line.
 */
using UnityEngine;

public class Mission{
    public int index;
    public int level;
    public string oreName;
    private int condition;
    private int oreNum;

    public Mission(string oreName, int level){
        this.oreName = oreName;
        this.level = level;
    }

    /// <summary>
    /// Targets for levels 1 to 5 are 30, 150, 500, 1000 and 5000. Any other level, including 0,
    /// gives 10000.
    /// </summary>
    public int ConditionNum{
        get{
            if (level == 1)
            {
                return 30;
            }
            if (level == 2)
            {
                return 150;
            }
            if (level == 3)
            {
                return 500;
            }
            if (level == 4)
            {
                return 1000;
            }
            if (level == 5)
            {
                return 5000;
            }
            return 10000; 
        }
    }

    public int LevelUPPoint{
        get{ return 1;}
    }

    public int MiningLevelUpPoint
    {
        get { return 1; }
    }

    public int Condition
    {
        get { return condition; }
        set { condition = value; }
    }

    void Awake(){
        World_Manager.instance.mission_Manager.AddMission(this);
    }

    /// <summary>
    /// oreNum replaces the stored count instead of adding to it. Both checks can pass in one call.
    /// Example: at level 1, a count of 40 moves Condition from 0 to 1 and then to 2.
    /// </summary>
    public void UpdateMission(string oreName, int oreNum){
        if (oreName.Equals(this.oreName)){
            this.oreNum = oreNum;
            if (Condition == 0 && oreNum > 0){
                Condition = 1;
            }
            if (Condition == 1 && oreNum >= ConditionNum){
                Condition = 2;
            }
        }
    }

    /// <summary>
    /// Returns 0 once the target is reached (Condition 2). Otherwise it returns the count divided
    /// by the target, for example 15 / 30 = 0.5.
    /// </summary>
    public float GetCompleteRate(){
        if (condition == 2){
            return 0f;
        }
        return (float)oreNum / ConditionNum;
    }

    public void MissionComplete(){
        // Each efficiency increase is 1 point, taken from LevelUPPoint and MiningLevelUpPoint.
        Condition = 3;
        World_Manager.instance.efficient_Manager.LevelUPEfficient(oreName, LevelUPPoint);
        World_Manager.instance.efficient_Manager.LevelUPEfficient("all", MiningLevelUpPoint);
        LogDataController.AddLogData("Mission Complete\t" + Player_Manager.instance.statPoint_Manager.Damage.Value + "\t" + LogMission());
    }

    public override string ToString(){
        // Reached missions are drawn in orange rich text, and all others in white.
        if (condition == 2){
            return "<color=#FFA12B>" + oreName + " 캐기 " + oreNum + "/" + ConditionNum + "</color>";
        }
        return "<color=#FFFFFF>"+ oreName + " 캐기 " + oreNum + "/" + ConditionNum + "</color>";
    }

    private string LogMission(){
        return oreName + "\t" + oreNum + "/" + ConditionNum;
    }
}
