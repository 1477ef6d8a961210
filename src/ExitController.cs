using IoC;

/// <summary>
/// Counts the exit triggers (pressure pads covered, flip tiles turned) of the current area; once
/// the counts ExitModel asks for are reached, EXIT_END opens the exit and the count starts again.
/// </summary>
public class ExitController : IInitialize
{
	[Inject]
	public ExitModel model { private get; set; }

	public void OnInject()
	{
		Messenger.AddListener("EXIT_RESET", ResetTriggers);
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", ResetTriggers);
		Messenger.AddListener("EXIT_TRIGGER", ExitTrigger);
	}

	private void ResetTriggers()
	{
		model.triggerCounter = 0;
	}

	/// <summary>
	/// Each area starts its exit count from zero.
	/// </summary>
	private void ResetTriggers(AllowDropCoins allowDropCoins)
	{
		ResetTriggers();
	}

	/// <summary>
	/// Both triggers send the same message, so an area's exit needs all its pads and all its tiles.
	/// </summary>
	private void ExitTrigger()
	{
		model.triggerCounter++;
		if (model.triggerCounter >= model.pressurePadsCoveredToEndArea + model.flipTilesRotatedToEndArea)
		{
			ResetTriggers();
			Messenger.Broadcast("EXIT_END");
		}
	}
}
