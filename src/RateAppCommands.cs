using UnityEngine;
using System.Collections;
using IoC;

public class DisplayRateAppCommand : Command.ICommand
{

	[Inject]
	public RateAppModel rateAppModel { private get; set; }
	
	public void Execute()
	{
		if(rateAppModel.rateApp)
		{
			// Both the rateApp flag and the model's own display rule must agree before the prompt
			// is queued.
			if(rateAppModel.DisplayRateApp())
			{
				Coroutiner.StartCoroutine(DisplayOnSecondFrame());
			}
		}
	}
	
	/// <summary>
	/// Waits one frame before showing the prompt so it lands on the correct layer.
	/// </summary>
	private IEnumerator DisplayOnSecondFrame()
	{
		//this was needed to get the RateApp popup up in the correct layer
		yield return null;
		Messenger.Broadcast("RATE_APP_SHOW");
	}
}

public class RateAppCompleteCommand : Command.ICommand
{
	[Inject]
	public RateAppModel rateAppModel { private get; set; }
	
	public void Execute()
	{
		// Clearing this flag stops DisplayRateAppCommand from ever showing the prompt again.
		rateAppModel.rateApp = false;
	}
}
