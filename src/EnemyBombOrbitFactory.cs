/*
 * Spawns an orbiting bomb from the "BombOrbit" pool. Its EnemyBombOrbit gets the injected
 * tutorial, difficulty and power-up models plus the orbit settings from bombData, then Init is
 * called.
 */
using IoC;
using UnityEngine;

public class EnemyBombOrbitFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	[Inject]
	public DifficultyModel difficultyModel
	{
		private get;
		set;
	}

	[Inject]
	public TutorialModel tutorialModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject bombObject = ObjectPoolModel.instance.GetObjectForType("BombOrbit", false);
		bombObject.transform.parent = actorData.parent;
		bombObject.transform.localPosition = actorData.position;
		EnemyBombOrbit bomb = bombObject.GetComponent<EnemyBombOrbit>();
		bomb.tutorialModel = this.tutorialModel;
		bomb.difficultyModel = this.difficultyModel;
		bomb.actorType = actorData.actorType;
		bomb.powerUpModel = this.powerUpModel;
		// Passes the Transform itself, not a copied position, so the bomb shares that object and
		// sees any later change to it.
		bomb.orbitTransform = actorData.bombData.orbitTransform;
		bomb.radius = actorData.bombData.radius;
		bomb.clockwise = actorData.bombData.clockwise;
		bomb.bombRotation = actorData.bombData.rotation;
		bomb.objectPoolName = "BombOrbit";
		bomb.Init();
		return bomb;
	}
}
