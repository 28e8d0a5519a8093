/// <summary>
/// Item whose Active raises the Boost stat four levels, each without cost.
/// </summary>
public class PlatinumBoost : ItemBlade
{
    public PlatinumBoost()
    {
        itemCode = "PlatinumBoost";
    }

    public override void Active()
    {
        for (int i = 0; i < 4; i++)
        {
            Player_Manager.instance.statPoint_Manager.Boost.StateLevelUPNoCost();
        }
    }
}
