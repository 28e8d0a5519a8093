// Stand-in of the GUI animation asset: the settings of one move animation (an out-fade or
// out-scale); Enable says whether it plays.
[System.Serializable]
public class GUIAnimFREE_Move
{
    public bool Enable = true;
}
