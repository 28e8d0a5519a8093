/// <summary>
/// Item coded JewerlyMineTicket whose Active changes nothing.
/// </summary>
public class JewerlyMineTicket : ItemBlade
{
    public JewerlyMineTicket()
    {
        itemCode = "JewerlyMineTicket";
    }

    public override void Active()
    {

    }
}
