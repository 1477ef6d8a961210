/*
 * Turns one destroyed actor into achievement broadcasts by reading the running destroyed count for
 * its type from ActorModel. The count must equal a milestone exactly: 250 selects the object table
 * and 500 the enemy table, and a type missing from the chosen table gets nothing. For example, a
 * Crate at 250 yields Crate250, while a Crate at 251 or a Static at 250 yields none. actorType
 * must be set before Execute.
 */
using Command;
using IoC;

public class ActorDestroyedAchievement : ICommand {

	[Inject]
	public ActorModel model { private get; set; }

	public ActorType actorType { private get; set; }

	public void Execute() {
		int currentActorTypeDestroyedCount = model.GetActorTypeDestroyedCount( actorType );

		switch( currentActorTypeDestroyedCount ) {

			case 250 :
				ActorsHit();
				break;

			case 500 :
				EnemiesHit();
				break;
		}

		// Any of the four bomb types also checks the combined bomb count, independent of the
		// per-type switch above.
		if( actorType == ActorType.Bomb || actorType == ActorType.BombOnChain || actorType == ActorType.BombOrbit || actorType == ActorType.BombTranslate ) {
			Bomb();
		}
	}

	private void ActorsHit() {
		switch( actorType ) {
			case ActorType.ExploadableBarrel :
				Award( "ExploadableBarrel250" );
				break;

			case ActorType.SmashableBarrel :
				Award( "SmashableBarrel250" );
				break;

			case ActorType.Crate :
				Award( "Crate250" );
				break;

			case ActorType.ShakingCactus :
				Award( "ShakingCactus250" );
				break;

			case ActorType.Splat :
				Award( "BoomFruit250" );
				break;
		}
	}

	private void EnemiesHit() {
		switch( actorType ) {
			case ActorType.Static :
				Award( "Lemurs500" );
				break;

			case ActorType.StaticDoubleHit :
				Award( "Chimps500" );
				break;

			case ActorType.Projectile :
				Award( "Orangutans500" );
				break;

			case ActorType.ShieldBomb :
				Award( "LavaGorilla500" );
				break;

			case ActorType.Shield :
				Award( "WoodenGorilla500" );
				break;

			case ActorType.CoinCollector :
				Award( "CoinCollector500" );
				break;

			case ActorType.TrapDoor :
				Award( "Baboon500" );
				break;

			case ActorType.Mage :
				Award( "WitchDoctor500" );
				break;
		}
	}

	private void Bomb() {
		int bombCount = model.GetActorTypeDestroyedCount( ActorType.Bomb );
		int bombOnChainCount = model.GetActorTypeDestroyedCount( ActorType.BombOnChain );
		int bombOrbitCount = model.GetActorTypeDestroyedCount( ActorType.BombOrbit );
		int bombTranslateCount = model.GetActorTypeDestroyedCount( ActorType.BombTranslate );
		int totalBombCount = bombCount + bombOnChainCount + bombOrbitCount + bombTranslateCount;

		// The count is summed over all four bomb types, so 100+50+60+40 = 250 awards LavaBombs250,
		// while a total of 249 or 251 awards nothing.
		if( totalBombCount == 250 ) {
			Award( "LavaBombs250" );
		}
	}

	private void Award( string type ) {
		Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", type );
	}
}
