/*
 * Sets the current area's kill count back to zero, so counting restarts for each new area.
 */
using UnityEngine;
using Command;
using IoC;

public class ResetAreaCurrentKillsCommand : ICommand{

	[Inject]
	public AreaModel areaModel{
		private get;
		set;
	}

	public void Execute ()
	{
		areaModel.areaCurrentKills = 0;
	}
}
