/*
 * Spawns a fire wall from the "FireWall" pool. Its speed comes from the current difficulty through
 * OrbitSpeed and its direction from bombData.clockwise, then Init is called.
 */
using IoC;
using UnityEngine;

public class EnemyFireWallFactory : IActorFactory
{
	[Inject]
	public DifficultyModel difficultyModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject fireWallObject = ObjectPoolModel.instance.GetObjectForType("FireWall", false);
		fireWallObject.transform.parent = actorData.parent;
		fireWallObject.transform.localPosition = actorData.position;
		EnemyFireWall fireWall = fireWallObject.GetComponent<EnemyFireWall>();
		fireWall.actorType = actorData.actorType;
		fireWall.speed = this.OrbitSpeed();
		fireWall.clockwise = actorData.bombData.clockwise;
		fireWall.objectPoolName = "FireWall";
		fireWall.Init();
		return fireWall;
	}

	/// <summary>
	/// Maps difficulty 1 to 10 onto a rising speed, from 40 up to 360; for example, difficulty 4
	/// gives 180. Any other value, including 0 or anything above 10, falls to 360.
	/// </summary>
	private float OrbitSpeed()
	{
		switch (this.difficultyModel.difficulty)
		{
		case 1:
			return 40f;
		case 2:
			return 80f;
		case 3:
			return 120f;
		case 4:
			return 180f;
		case 5:
			return 220f;
		case 6:
			return 260f;
		case 7:
			return 300f;
		case 8:
			return 340f;
		case 9:
			return 350f;
		case 10:
			return 360f;
		default:
			return 360f;
		}
	}
}
