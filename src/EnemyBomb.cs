using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Bomb: touching it ends the game unless the destroy-bombs-and-shields power-up is in use, when
/// the hammer smashes it. Projectiles don't hurt it.
/// </summary>
public class EnemyBomb : EnemyBase
{
	public PowerUpModel powerUpModel { protected get; set; }

	// The moving bombs' speed, from speedList by difficulty.
	public List<float> speedList;
	public DifficultyModel difficultyModel { private get; set; }
	protected float speed;

	public override void Touched(Vector3 hitPoint)
	{
		if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
		{
			PlayEffect(EffectType.RockHitEffect, transform.position);
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.RockHammerHit);
			Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
			PlayerDestroyedActor();
		}
		else
		{
			GameOver();
		}
	}

	public override void ProjectileHit()
	{
	}

	protected void WorkOutSpeed()
	{
		// Same clamp as the spiked block: difficulty counts from 1 and higher levels take the last
		// entry.
		if (speedList.Count > 0)
		{
			int lastIndex = speedList.Count - 1;
			int difficultyIndex = difficultyModel.difficulty - 1;

			if (difficultyIndex < lastIndex) speed = speedList[difficultyIndex];
			else speed = speedList[lastIndex];
		}
	}

	protected void GameOver()
	{
		// As the shield bomb: the area needs one kill less, since this bomb is gone.
		Messenger.Broadcast("REDUCE_SCORE_NEEDED_TO_END_AREA");
		Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.Bomb);
		DestroyActor();
	}
}
