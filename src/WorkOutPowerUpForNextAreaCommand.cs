/*
 * On each new area draw, when no power-up is active and no pick is waiting, this waits 12 s. If a
 * power-up is still not active then, it draws a weighted random type and queues it in
 * nextAreaPowerUp for AddPowerUpIntoAreaCommand to place. newPowerUp allows only one waiting
 * coroutine at a time.
 */
using UnityEngine;
using System.Collections;

public class WorkOutPowerUpForNextAreaCommand : Command.ICommand
{
	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public ActorModel actorModel { private get; set; }

	[IoC.Inject]
	public AreaModel areaModel { private get; set; }

	bool newPowerUp = true;

	public void Execute()
	{
		if(newPowerUp && !powerUpModel.IsPowerUpCurrentlyInUse())
		{
			// Cleared here so further draws during the 12 s wait do not start another coroutine.
			newPowerUp = false;
			Coroutiner.StartCoroutine(CreateNewPowerUp());
		}
	}

	IEnumerator CreateNewPowerUp()
	{
		yield return new WaitForSeconds(12f);
		// Set again before the in-use check, so a skipped pick still lets the next draw schedule
		// one.
		newPowerUp = true;

		if(!powerUpModel.IsPowerUpCurrentlyInUse())
		{
			var powerUpType = GeneratePowerUp(powerUpModel.powerUpSessionMax);
			powerUpModel.nextAreaPowerUp = powerUpType;
		}
	}

	InGamePowerUpType GeneratePowerUp(float max)
	{
		// Weighted bands: 0–20 magnet, 20–40 multiplier, 40–60 one-hit, 60–72.5 bomb, 72.5–85
		// hammer, 85–97.5 coin area, 97.5–98.5 cutlass, 98.5–99.5 mystery box, and above 99.5 ruby
		// if none has been collected this session. With a cap of 97.5, almost every roll falls in
		// the first six bands.
		float randomPowerUp = Random.Range(0f, max);

		if(randomPowerUp < 20.0f)
			return InGamePowerUpType.CoinMagnet;
		
		else if(randomPowerUp >= 20.0f && randomPowerUp < 40.0f)
			return InGamePowerUpType.Mulitplier;
			
		else if(randomPowerUp >= 40.0f && randomPowerUp < 60.0f)
			return InGamePowerUpType.EnemiesDieOnOneHit;

		else if(randomPowerUp >= 60.0f && randomPowerUp < 72.5f)
			return InGamePowerUpType.PlayerProjectileBomb;
			
		else if(randomPowerUp >= 72.5f && randomPowerUp < 85.0f)
			return InGamePowerUpType.DestroyBombAndShield;

		else if(randomPowerUp >= 85.0f && randomPowerUp < 97.5f)
			return InGamePowerUpType.CoinAreas;

		else if(randomPowerUp >= 97.5f && randomPowerUp < 98.5f)
			return InGamePowerUpType.Cutlass;
		
		else if(randomPowerUp >= 98.5f && randomPowerUp < 99.5f)
			return InGamePowerUpType.MysteryBox;

		else if(randomPowerUp > 99.5f && !powerUpModel.rubyCollectedInSession)
			return InGamePowerUpType.Ruby;
		
      // A roll that matches no band is drawn again: exactly 99.5, or above 99.5 once a ruby has
      // been collected this session. For example, with a cap of 100 and a ruby already collected,
      // a roll of 99.8 is redrawn.
      return GeneratePowerUp(max);
	}
}
