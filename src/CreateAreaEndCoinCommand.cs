/*
 * Broadcasts the stored large end-of-area coin for creation. This happens only outside the
 * tutorial, the intro area and coin areas, and only while the coin-area power-up is not in use.
 */
using UnityEngine;
using IoC;
using Command;

public class CreateAreaEndCoinCommand : ICommand
{
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	[Inject]
	public TutorialModel tutorialModel { private get; set; }
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	[Inject]
	public AreaModel areaModel { private get; set; }

	public void Execute()
	{
		if(!tutorialModel.playTutorial && powerUpModel.coinArea == PowerUpInUse.NotInUse && !areaModel.introArea && !areaModel.coinArea)
		{
			Messenger.Broadcast("CREATE_COIN", coinsModel.endAreaCoinToCreate);
		}
	}
}
