/*
 * Fires a bomb at the targeted actor. A pooled bomb is placed at a fixed offset from the player's
 * world position and given the projectile model, actor model, area model and target before Init.
 * Afterwards the player is turned toward the bomb's endPosition through PLAYER_LOOK_AT, and the
 * cannon sound plays.
 */
using UnityEngine;

public class PlayerBombProjetileFactory 
{
	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public ActorModel actorModel { private get; set; }

	[IoC.Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set; }

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	public void Create(PlayerProjectile playerProjectile)
	{
		GameObject actor = playerProjectile.actorTargeted.actor;
		GameObject newProjectile = ObjectPoolModel.instance.GetObjectForType("PlayerBombProjectile", false);
		Vector3 playerNozzlePosition = playerModel.playerTransform.position;
		// The offset is added along world axes, so it does not turn with the player. Example: a
		// player at the origin gives a start of (0.5978466, 0.2149892, 0.440032).
		newProjectile.transform.position = new Vector3(playerNozzlePosition.x + 0.5978466f, playerNozzlePosition.y + 0.2149892f, playerNozzlePosition.z + 0.440032f);
		PlayerBombProjectile playerBombProjectile = newProjectile.GetComponent<PlayerBombProjectile>();
		playerBombProjectile.playerProjectileModel = playerProjectileModel;
		playerBombProjectile.playerProjectile = playerProjectile;
		playerBombProjectile.actorModel = actorModel;
		playerBombProjectile.generateAreaModel = generateAreaModel;
		playerBombProjectile.currentTarget = actor;
		playerBombProjectile.objectPoolName = "PlayerBombProjectile";
		playerBombProjectile.Init();
		// endPosition is read only after Init has run.
		this.PlayerLookAtProjectile(playerBombProjectile.endPosition);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PistolCannon);
	}

	private void PlayerLookAtProjectile(Vector3 pos) {
		Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", pos);
	}
}
