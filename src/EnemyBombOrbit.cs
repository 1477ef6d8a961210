using UnityEngine;

/// <summary>
/// Bomb that circles orbitTransform at radius, at a speed from speedList by difficulty. In the
/// tutorial a touch only warns.
/// </summary>
public class EnemyBombOrbit : EnemyBomb
{
	private Vector3 axis;

	public TutorialModel tutorialModel { private get; set; }

	public Transform orbitTransform { private get; set; }
	public float radius { private get; set; }
	public bool clockwise { private get; set; }
	public BombRotation bombRotation { private get; set; }

	public override void Init()
	{
		addToTileGrid = false;
		WorkOutSpeed();
		base.Init();

		// ypos circles around the vertical axis, zpos in the plane facing the player, backPoz in the
		// plane running away from the player.
		if (bombRotation == BombRotation.zpos) axis = Vector3.forward;
		else if (bombRotation == BombRotation.backPoz) axis = Vector3.right;
		else axis = Vector3.up;
		if (!clockwise) axis = -axis;

		Vector3 centre = orbitTransform.position;
		transform.position = (transform.position - centre).normalized * radius + centre;
	}

	public void Update()
	{
		if (orbitTransform != null)
		{
			transform.RotateAround(orbitTransform.position, axis, speed * Time.deltaTime);
		}
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (powerUpModel.destoryBombsAndShields != PowerUpInUse.InUse && tutorialModel.playTutorial)
		{
			Messenger.Broadcast("TUTORIAL_STEP_TEN_LAVA_BOMB");
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.LavaTouch);
			PlayEffect(EffectType.EnemyHit, transform.position);
		}
		else
		{
			base.Touched(hitPoint);
		}
	}

	public override void DestroyActor()
	{
		if (!destroy)
		{
			orbitTransform = null;
			base.DestroyActor();
		}
	}
}
