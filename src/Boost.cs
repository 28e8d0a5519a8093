/// <summary>
/// Item whose Active raises the Boost stat one level without cost.
/// </summary>
public class Boost : ItemBlade
{
    public Boost()
    {
        itemCode = "Boost";
    }

    public override void Active()
    {
        Player_Manager.instance.statPoint_Manager.Boost.StateLevelUPNoCost();
    }
}
