/// <summary>
/// Item whose Active raises the DamageRate stat four levels, each without cost.
/// </summary>
public class PlatinumBlade : ItemBlade
{
    public PlatinumBlade()
    {
        itemCode = "PlatinumBlade";
    }

    public override void Active()
    {
        for (int i = 0; i < 4; i++)
        {
            Player_Manager.instance.statPoint_Manager.DamageRate.StateLevelUPNoCost();
        }
    }
}
