/*
 * Decides when the current area ends and runs the change to the next one. Execute either passes
 * the normal completion checks or, with forceAreaComplete set, skips them. Both paths block
 * repeats through createNewArea and movingArea, count the area and start EndArea. EndArea
 * broadcasts cleanup, then after delays asks for a new area and moves to it. Only then does it
 * allow completion again.
 */
using System.Collections;
using Command;
using IoC;
using UnityEngine;

public class AreaCompleteCommand : ICommand{

	/// <summary>
	/// False from the start of an area change until EndArea finishes, so events that arrive during
	/// the change do nothing.
	/// </summary>
	bool createNewArea = true;
	
	[Inject]
	public AreaModel areaModel{
		private get;
		set;
	}
	
	[Inject]
	public PowerUpModel powerUpModel{
		private get;
		set;
	}
	
	[Inject]
	public EnemyProjectilesModel enemyProjectilesModel{
		private get;
		set;
	}
	
	[Inject]
	public PlayerProjectileModel playerProjectileModel{
		private get;
		set;
	}
	
	[Inject]
	public TutorialModel tutorialModel{
		private get;
		set;
	}
	
	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}
	
	[Inject]
	public IAnalytics analytics{
		private get;
		set;
	}
	
	public bool forceAreaComplete{
		private get;
		set;
	}
	
	public void Execute ()
	{		
		// A normal finish needs enough kills, no tutorial, no enemy projectiles in flight, the
		// player projectiles all hit, no active coin area and no area already moving.
		if(areaModel.areaCurrentKills >= areaModel.killsNeededToEndArea && createNewArea && !tutorialModel.playTutorial &&
		   enemyProjectilesModel.ProjectilesEmpty() && playerProjectileModel.AllProjectilesHit() && 
		   powerUpModel.coinArea == PowerUpInUse.NotInUse && !generateAreaModel.movingArea )
		{	
		    generateAreaModel.movingArea = true; 
			createNewArea = false;
			areaModel.areasComplete++;
			// Cleared so a forced request is used up by this completion.
			forceAreaComplete = false;

			Coroutiner.StartCoroutine(EndArea());
		}
		else if(forceAreaComplete && createNewArea)
		{
			generateAreaModel.movingArea = true; 
			createNewArea = false;
			areaModel.areasComplete++;
			forceAreaComplete = false;
			
			Coroutiner.StartCoroutine(EndArea());
		}
	}

	IEnumerator EndArea()
	{
		yield return new WaitForEndOfFrame();
		analytics.LogEvent("AREA_COMPLETED");
		if(areaModel.siegeArea)
		{
			Messenger.Broadcast("SIEGE_AREA_COMPLETE");
		}
		// A normal area end removes enemies without dropping coins.
		Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.FALSE );
		yield return new WaitForSeconds(0.5f);
		Messenger.Broadcast("GENERATE_NEW_AREA");
		yield return new WaitForSeconds(1f);
		Messenger.Broadcast("MOVE_TO_NEW_AREA");
		// Completion is enabled again only after the move has been broadcast.
		createNewArea = true;
	}
}
