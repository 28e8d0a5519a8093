/*
 * Abstract mine base that passes 1 to WorldData and adds no floor areas.
 */
using UnityEngine;

public abstract class NomalMine : WorldData
{
	public NomalMine() : base(1)
	{
	}

	protected override void SetAreasEachFloor()
	{
	}
}
