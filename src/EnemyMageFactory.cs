/*
 * Spawns a mage from the "EnemyProjectileMage" pool with the tile grid, projectile type, coin
 * settings and a difficulty-based state change speed. It then calls Init and, only while
 * areasComplete is zero, Enable.
 */
using IoC;
using UnityEngine;

public class EnemyMageFactory : IActorFactory
{
	[Inject]
	public AreaModel areaModel
	{
		private get;
		set;
	}

	[Inject]
	public TileGridModel tileGridModel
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

	public IActor Create(ActorData actorData)
	{
		GameObject mageObject = ObjectPoolModel.instance.GetObjectForType("EnemyProjectileMage", false);
		mageObject.transform.parent = actorData.parent;
		mageObject.transform.localPosition = actorData.position;
		EnemyProjectileMage mage = mageObject.GetComponent<EnemyProjectileMage>();
		mage.actorType = actorData.actorType;
		mage.tileGridModel = this.tileGridModel;
		mage.dropCoin = true;
		mage.enemyProjectileType = actorData.projectile;
		mage.coinOffset = Vector3.zero;
		mage.changeStateSpeed = this.ChangeStateSpeed();
		mage.objectPoolName = "EnemyProjectileMage";
		mage.Init();
		if (this.areaModel.areasComplete == 0)
		{
			mage.Enable();
		}
		return mage;
	}

	/// <summary>
	/// Maps difficulty 1 to 10 onto a value that falls by 0.5 per level, from 5.5 down to 1; for
	/// example, difficulty 3 gives 4.5. Any value outside 1 to 10 returns 1, the same as the
	/// hardest level.
	/// </summary>
	private float ChangeStateSpeed()
	{
		switch (this.difficultyModel.difficulty)
		{
		case 1:
			return 5.5f;
		case 2:
			return 5f;
		case 3:
			return 4.5f;
		case 4:
			return 4f;
		case 5:
			return 3.5f;
		case 6:
			return 3f;
		case 7:
			return 2.5f;
		case 8:
			return 2f;
		case 9:
			return 1.5f;
		case 10:
			return 1f;
		default:
			return 1f;
		}
	}
}
