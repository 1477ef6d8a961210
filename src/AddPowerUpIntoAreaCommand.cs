/*
 * Places the power-up type queued for the next area into the current area as an actor. It does
 * nothing when no type is queued, a power-up is active or the tutorial is playing, and it never
 * places coin areas in a siege area.
 */
using UnityEngine;

public class AddPowerUpIntoAreaCommand : Command.ICommand
{
	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public ActorModel actorModel { private get; set; }

	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; } 

	[IoC.Inject]
	public IPowerUpFactory powerUpFactory { private get; set; } 

	[IoC.Inject]
	public AreaModel areaModel { private get; set; }

	public void Execute()
	{
		var type = powerUpModel.nextAreaPowerUp;

		if(type != InGamePowerUpType.None && !powerUpModel.IsPowerUpCurrentlyInUse() && !tutorialModel.playTutorial)
		{
			if(areaModel.siegeArea && type == InGamePowerUpType.CoinAreas)
				return;

			IActor actor = powerUpFactory.Create(type);

			var area = generateAreaModel.currentArea.gameObject;
			actorModel.AddActor(actor, area);

			// Clearing the queue means each queued pick is placed at most once.
			powerUpModel.nextAreaPowerUp = InGamePowerUpType.None;
		}
	}
}
