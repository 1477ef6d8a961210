/*
 * Works out the points for a scoring event and sends them on as ADD_SCORE. A hit on an enemy
 * projectile is valued by the player's cutlass type. Any other hit is valued by the actor type.
 * The result is written into the record before it is broadcast.
 */
using UnityEngine;
using IoC;

public class CalculateScoreCommand : Command.ICommand 
{
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	
	[Inject]
	public PlayerModel playerModel { private get; set; }

	public AddScore addScore { private get; set; }
	
	public void Execute ()
	{
		AddScore score = addScore;		
		int amount = 0;
		if(score.enemyProjectile)
		{
			amount = EnemyProjectileAmount();
		}
		else
		{
			amount = ActorAmount();
		}
		// The computed amount always replaces whatever amount the record arrived with.
		score.amount = amount;

		// When areaSkip is NotInUse, an amount of zero or less ends here. While area skip is in
		// use, a negative amount gets through to the broadcast check below.
		if(powerUpModel.areaSkip == PowerUpInUse.NotInUse && score.amount <= 0) return;

		if(score.addScore && score.amount != 0)
		{
			Messenger.Broadcast("ADD_SCORE", score);
		}
	}
    
    private int ActorAmount()
    {
		// Hazards score -5, breakables 1, double-hit statics 2, projectiles and cannons 4, shields
		// and coin collectors 6, shield projectiles 8, and mages and baboons 10. Any type not
		// listed scores 0.
		switch(addScore.actorType)
		{
			case ActorType.Splat: return -5;
			case ActorType.ShakingCactus: return -5;
			case ActorType.TotemBlockSpiked: return -5;
			
			case ActorType.Static: return 1;
			case ActorType.Crate: return 1;
			case ActorType.TreasureChest: return 1;
			case ActorType.ExploadableBarrel: return 1;
			case ActorType.SmashableBarrel: return 1;
			
			case ActorType.StaticDoubleHit: return 2;
			
			case ActorType.Projectile: return 4;
			case ActorType.Cannon: return 4;
			
			case ActorType.Shield: return 6;
			case ActorType.ShieldBomb: return 6;
			case ActorType.CoinCollector: return 6;
			
			case ActorType.ShieldProjectile: return 8;
			case ActorType.ShieldBombProjectile: return 8;

			case ActorType.Mage: return 10;
			case ActorType.Baboon: return 10;
			
			default: return 0;
		}
    }
    
    private int EnemyProjectileAmount()
    {
    	// A cutlass type not listed gives 0, and Execute then never broadcasts it.
    	switch(playerModel.playerCutlass.type)
    	{
    		case PlayerCutlassType.Steal: return 5;
    		case PlayerCutlassType.Candy: return 10;
    		case PlayerCutlassType.Samuri: return 15;
    		case PlayerCutlassType.Legend: return 20;
    		
    		default: return 0;
    	}
    }
}
