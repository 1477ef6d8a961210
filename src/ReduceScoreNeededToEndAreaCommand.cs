/*
 * Lowers the area's completion target, then asks for a re-check, because the lower target may
 * already be met.
 */
using UnityEngine;
using Command;
using IoC;

public class ReduceScoreNeededToEndAreaCommand : ICommand{

	[Inject]
	public AreaModel areaModel{
		private get;
		set;
	}

	public void Execute ()
	{
		areaModel.LowerAmountedNeededToEndArea();
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
	}
}
