/// <summary>
/// Item whose Active raises the Boost stat six levels, each without cost.
/// </summary>
public class DiaBoost : ItemBlade
{
    public DiaBoost()
    {
        itemCode = "DiaBoost";
    }

    public override void Active()
    {
        for(int i=0; i<6; i++)
        { 
            Player_Manager.instance.statPoint_Manager.Boost.StateLevelUPNoCost();
        }
    }
}
