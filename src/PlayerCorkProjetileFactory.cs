/*
 * Fires a cork from the player's pistol. The pooled object is parented to the in-game pistol at a
 * fixed local offset, so it always starts at the same spot relative to the pistol. It is given the
 * projectile model, the shot data and the target before Init. After Init the pop sound plays and
 * the player is turned toward the cork's endPosition.
 */
using UnityEngine;

public class PlayerCorkProjetileFactory 
{
	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set; }

	public void Create(PlayerProjectile playerProjectile)
	{
		GameObject actor = playerProjectile.actorTargeted.actor;
		GameObject newProjectile = ObjectPoolModel.instance.GetObjectForType("PlayerCorkProjectile", false);
		// The parent is set before localPosition so that the offset is measured from the pistol.
		newProjectile.transform.parent = playerModel.playerInGamePistol.transform;
		newProjectile.transform.localPosition = new Vector3(-0.0406862f, -0.2481304f, -0.5727487f);

		PlayerCorkProjectile playerCorkProjectile = newProjectile.GetComponent<PlayerCorkProjectile>();
		playerCorkProjectile.playerProjectileModel = playerProjectileModel;
		playerCorkProjectile.playerProjectile = playerProjectile;
		playerCorkProjectile.currentTarget = actor;
		playerCorkProjectile.playerProjectile = playerProjectile;
		playerCorkProjectile.objectPoolName = "PlayerCorkProjectile";
		playerCorkProjectile.Init();

		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PistolPop);
		this.PlayerLookAtProjectile(playerCorkProjectile.endPosition);
	}

	private void PlayerLookAtProjectile(Vector3 pos) {
		Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", pos);
	}
}
