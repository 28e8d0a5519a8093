/// <summary>
/// Item whose Active raises the DamageRate stat one level without cost.
/// </summary>
public class SteelBlade : ItemBlade
{
    public SteelBlade()
    {
        itemCode = "SteelBlade";
    }

    public override void Active()
    {
        Player_Manager.instance.statPoint_Manager.DamageRate.StateLevelUPNoCost();
    }
}
