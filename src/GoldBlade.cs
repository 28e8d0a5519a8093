/// <summary>
/// Item whose Active raises the DamageRate stat two levels, each without cost.
/// </summary>
public class GoldBlade : ItemBlade
{
    public GoldBlade()
    {
        itemCode = "GoldBlade";
    }

    public override void Active()
    {
        for (int i = 0; i < 2; i++)
        {
            Player_Manager.instance.statPoint_Manager.DamageRate.StateLevelUPNoCost();
        }
    }
}
