/// <summary>
/// Item coded GoldMineTicket whose Active changes nothing.
/// </summary>
public class GoldMineTicket : ItemBlade
{
    public GoldMineTicket()
    {
        itemCode = "GoldMineTicket";
    }

    public override void Active()
    {
    
    }
}
