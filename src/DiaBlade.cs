/// <summary>
/// Item whose Active raises the DamageRate stat six levels, each without cost.
/// </summary>
public class DiaBlade : ItemBlade
{
    public DiaBlade()
    {
        itemCode = "DiaBlade";
    }

    public override void Active()
    {
        for(int i=0; i< 6; i++)
        { 
            Player_Manager.instance.statPoint_Manager.DamageRate.StateLevelUPNoCost();
        }
    }
}
