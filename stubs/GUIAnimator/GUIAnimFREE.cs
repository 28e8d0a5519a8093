// Stand-in of the GUI animation asset (GUIAnimFREE). No animation runs: PlayInAnims and
// PlayOutAnims only record which was played last.
using UnityEngine;

public class GUIAnimFREE : MonoBehaviour
{
    public GUIAnimFREE_Move m_FadeOut = new GUIAnimFREE_Move();
    public GUIAnimFREE_Move m_ScaleOut = new GUIAnimFREE_Move();

    // true after PlayInAnims, false after PlayOutAnims
    public bool playedIn;

    public void PlayInAnims()
    {
        playedIn = true;
    }

    public void PlayOutAnims()
    {
        playedIn = false;
    }
}
