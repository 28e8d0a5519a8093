/// <summary>
/// Button action that moves the world generator on to the next floor.
/// </summary>
public class Btn_FloorUP : JBtnAction
{
    protected override void SetBtnAction()
    {
        World_Manager.instance.worldGenerator.GoToNextFloor();
    }
}
