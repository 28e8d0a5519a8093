public class EquipmentItem_Manager
{
    public EquipmentItem_Manager()
    {
        
    }
}
