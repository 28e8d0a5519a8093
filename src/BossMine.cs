/*
 * A world at the BossMine level that fills no floor tables, so its maximum floor stays 1.
 */
using UnityEngine;

public class BossMine : WorldData
{
    public BossMine() : base((int)WorldLevel.BossMine)
    {
    }

    public override string GetWorldName()
    {
        return "젬스톤 광산";
    }

    protected override void SetAreasEachFloor()
    {
    }

    protected override void SetOresEachFloor()
    {        
    }
}
