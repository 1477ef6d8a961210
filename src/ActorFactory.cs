/*
 * Routes actor creation by type: Create switches on the spawn data's actorType and passes the same
 * ActorData to one injected per-type factory, then returns whatever that factory builds. Each
 * injected factory serves exactly one case. This class also implements IActorFactory, so callers
 * can use it like any single-type factory. Types with no case yield null.
 */
using IoC;

public class ActorFactory : IActorFactory
{
	/// <summary>
	/// Every dependency below follows one pattern: a public setter, marked Inject, for the IoC
	/// container to fill, and a private getter used only by Create. If a dependency is left unset,
	/// its case throws NullReferenceException when reached.
	/// </summary>
	[Inject]
	public ActorSmashableCrateFactory actorCrateFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorTileSlideFactory actorTileSlideFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorPressurePadFactory actorPressurePadFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorExitFactory actorExitFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorWallHitFactory actorWallHitFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorChestFactory actorChestFactory
	{
		private get;
		set;
	}

	/// <summary>
	/// The SmashableBarrel case uses this property; its name says block, but its type is
	/// ActorSmashableBarrelFactory.
	/// </summary>
	[Inject]
	public ActorSmashableBarrelFactory actorSmashableBlockFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorShakingCactusFactory actorShakingCactusFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyStaticFactory enemyStaticFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyStaticDoubleHitFactory enemyStaticDoubleHitFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyWithShieldFactory enemyWithShieldFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyBombFactory enemyBombFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyBombTranslateFactory enemyBombTranslateFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyBombOrbitFactory enemyBombOrbitFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyBombOnChainFactory enemyBombOnChainFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyFireWallFactory enemyFireWallFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyMageFactory enemyMageFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyTrapDoorFactory enemyTrapDoorFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyWithShieldBombFactory enemyWithShieldBombFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyProjectileFactory enemyProjectileFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyCannonFactory enemyCannonFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyWithShieldProjectileFactory enemyWithShieldProjectileFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyWithShieldBombProjectileFactory enemyWithShieldBombProjectileFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyCoinCollectorFactory enemyCoinCollectorFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorSplatFactory actorSplatFactory
	{
		private get;
		set;
	}

	[Inject]
	public ActorExplodingBarrelFactory actorExplodingBarrelFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyVenusFlyTrapFactory enemyVenusFlyTrapFactory
	{
		private get;
		set;
	}

	/// <summary>
	/// Serves the FlipTile case; despite the enemy prefix, it is an ActorFlipTileFactory, which
	/// builds an ActorFlipTile.
	/// </summary>
	[Inject]
	public ActorFlipTileFactory enemyFlipTileFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyExplodingPlantFactory enemyExplodingPlantFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyTotemPillaFactory enemyTotemPillaFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyTotemBlockSpikedFactory enemyTotemBlockSpikedFactory
	{
		private get;
		set;
	}

	[Inject]
	public EnemyBaboonFactory enemyBaboonFactory
	{
		private get;
		set;
	}

	/// <summary>
	/// Builds the actor for actorData.actorType. The whole ActorData, including position, parent,
	/// bombData and projectile, is passed through unchanged, and each sub-factory decides which
	/// fields it reads.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		switch (actorData.actorType)
		{
		case ActorType.Static:
			return this.enemyStaticFactory.Create(actorData);
		// StaticDoubleHit goes to a factory that injects power-up and combo models into the enemy.
		case ActorType.StaticDoubleHit:
			return this.enemyStaticDoubleHitFactory.Create(actorData);
		case ActorType.TileSlide:
			return this.actorTileSlideFactory.Create(actorData);
		case ActorType.Exit:
			return this.actorExitFactory.Create(actorData);
		case ActorType.PressurePad:
			return this.actorPressurePadFactory.Create(actorData);
		// Crate maps to the smashable crate factory, which fetches a "SmashableCrate" pool object.
		case ActorType.Crate:
			return this.actorCrateFactory.Create(actorData);
		case ActorType.Bomb:
			return this.enemyBombFactory.Create(actorData);
		case ActorType.BombOrbit:
			return this.enemyBombOrbitFactory.Create(actorData);
		case ActorType.BombTranslate:
			return this.enemyBombTranslateFactory.Create(actorData);
		case ActorType.Shield:
			return this.enemyWithShieldFactory.Create(actorData);
		case ActorType.ShieldBomb:
			return this.enemyWithShieldBombFactory.Create(actorData);
		case ActorType.ShieldProjectile:
			return this.enemyWithShieldProjectileFactory.Create(actorData);
		case ActorType.ShieldBombProjectile:
			return this.enemyWithShieldBombProjectileFactory.Create(actorData);
		case ActorType.Mage:
			return this.enemyMageFactory.Create(actorData);
		case ActorType.TrapDoor:
			return this.enemyTrapDoorFactory.Create(actorData);
		case ActorType.Cannon:
			return this.enemyCannonFactory.Create(actorData);
		case ActorType.CoinCollector:
			return this.enemyCoinCollectorFactory.Create(actorData);
		case ActorType.BombOnChain:
			return this.enemyBombOnChainFactory.Create(actorData);
		case ActorType.FireWall:
			return this.enemyFireWallFactory.Create(actorData);
		case ActorType.VenusFlyTrap:
			return this.enemyVenusFlyTrapFactory.Create(actorData);
		case ActorType.ExplodingPlant:
			return this.enemyExplodingPlantFactory.Create(actorData);
		case ActorType.Splat:
			return this.actorSplatFactory.Create(actorData);
		case ActorType.SmashableBarrel:
			return this.actorSmashableBlockFactory.Create(actorData);
		case ActorType.TreasureChest:
			return this.actorChestFactory.Create(actorData);
		// The enum member is spelled ExploadableBarrel; it maps to the exploding barrel factory,
		// which gives the barrel area-generation and actor models.
		case ActorType.ExploadableBarrel:
			return this.actorExplodingBarrelFactory.Create(actorData);
		case ActorType.FlipTile:
			return this.enemyFlipTileFactory.Create(actorData);
		// Wall produces an ActorBlockedHit component taken from the "Wall" pool.
		case ActorType.Wall:
			return this.actorWallHitFactory.Create(actorData);
		// Projectile and ExplodingPlant both end up as EnemyProjectile components, fetched from
		// different pool keys.
		case ActorType.Projectile:
			return this.enemyProjectileFactory.Create(actorData);
		case ActorType.ShakingCactus:
			return this.actorShakingCactusFactory.Create(actorData);
		case ActorType.TotemPilla:
			return this.enemyTotemPillaFactory.Create(actorData);
		case ActorType.TotemBlockSpiked:
			return this.enemyTotemBlockSpikedFactory.Create(actorData);
		// Baboon builds an EnemyStatic component from the "EnemyBaboon" pool, set up the same way
		// as the Static case apart from the pool key.
		case ActorType.Baboon:
			return this.enemyBaboonFactory.Create(actorData);
		}
		// Reached for any actorType without a case above, so the caller gets null back and no
		// pooled object is taken.
		return null;
	}
}
