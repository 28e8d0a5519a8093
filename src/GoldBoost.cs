/// <summary>
/// Item whose Active raises the Boost stat three levels, each without cost.
/// </summary>
public class GoldBoost : ItemBlade
{
    public GoldBoost()
    {
        itemCode = "GoldBoost";
    }

    public override void Active()
    {
        for (int i = 0; i < 3; i++)
        {
            Player_Manager.instance.statPoint_Manager.Boost.StateLevelUPNoCost();
        }
    }
}
