/*
 * Sends a player shot to the cork, bomb or one-hit factory according to its projectile type.
 * Nothing is fired when the targeted actor's GameObject is null or the type has no case.
 */
using UnityEngine;

public class PlayerProjectileFactory : IPlayerProjectileFactory
{
	[IoC.Inject]
	public PlayerCorkProjetileFactory playerCorkProjetileFactory { private get; set; }

	[IoC.Inject]
	public PlayerBombProjetileFactory playerBombProjetileFactory { private get; set; }

	[IoC.Inject]
	public PlayerOneHitProjetileFactory playerOneHitProjetileFactory { private get; set; }

	public void Create(PlayerProjectile playerProjectile) 
	{
		// Reading actor requires actorTargeted itself to be non-null.
		GameObject actor = playerProjectile.actorTargeted.actor;
		if (actor != null) {
			switch (playerProjectile.projectileType) {
				case PlayerProjectileType.Cork: {
					this.playerCorkProjetileFactory.Create(playerProjectile);
					break;
				}
				case PlayerProjectileType.Bomb: {
					this.playerBombProjetileFactory.Create(playerProjectile);
					break;
				}
				case PlayerProjectileType.OneHit: {
					this.playerOneHitProjetileFactory.Create(playerProjectile);
					break;
				}
			}
		}
	}
}
