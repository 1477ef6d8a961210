/*
 * Queues a projectile aimed at the actor set in actorTargeted and stamped with the projectile type
 * currently on PlayerProjectileModel; FireProjectileCommand later takes queued projectiles from
 * the same model.
 */
using UnityEngine;

public class CreateProjectileCommand : Command.ICommand
{
	[IoC.Inject]
	public PlayerProjectileModel model { private get; set; }

	public ActorTargeted actorTargeted { private get; set; }
	
	public void Execute()
	{
		CreateProjectile();
	}

	private void CreateProjectile()
	{
		PlayerProjectileType type = model.projectileType;

		PlayerProjectile playerProjectile = new PlayerProjectile();
		playerProjectile.actorTargeted = actorTargeted;
		playerProjectile.projectileType = type;

		model.AddProjectile(playerProjectile);
	}
}
