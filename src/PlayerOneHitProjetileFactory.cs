/*
 * Fires a one-hit projectile the same way as the cork. A pooled object is put under the player's
 * pistol at a fixed local offset, given the projectile model, shot data and target, and
 * initialised. Then the shot sound plays and PLAYER_LOOK_AT turns the player toward its
 * endPosition.
 */
using UnityEngine;

public class PlayerOneHitProjetileFactory 
{
	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[IoC.Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set; }

	public void Create(PlayerProjectile playerProjectile)
	{
		GameObject actor = playerProjectile.actorTargeted.actor;
		// Unlike the sibling projectile factories, this one takes from the injected pool model
		// rather than ObjectPoolModel.instance.
		GameObject newProjectile = objectPoolModel.GetObjectForType("PlayerOneHitProjectile", false);
		newProjectile.transform.parent = playerModel.playerInGamePistol.transform;
		newProjectile.transform.localPosition = new Vector3(-0.0406862f, -0.2481304f, -0.5727487f);

		PlayerOneHitProjectile playerOneHitProjectile = newProjectile.GetComponent<PlayerOneHitProjectile>();
		playerOneHitProjectile.playerProjectileModel = playerProjectileModel;
		playerOneHitProjectile.playerProjectile = playerProjectile;
		playerOneHitProjectile.currentTarget = actor;
		playerOneHitProjectile.playerProjectile = playerProjectile;
		playerOneHitProjectile.objectPoolName = "PlayerOneHitProjectile";
		playerOneHitProjectile.Init();
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PistolOneHitShot);
		this.PlayerLookAtProjectile(playerOneHitProjectile.endPosition);
	}

	private void PlayerLookAtProjectile(Vector3 pos) {
		Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", pos);
	}
}
