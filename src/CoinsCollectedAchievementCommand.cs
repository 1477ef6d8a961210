/*
 * Compares the current CoinsModel.playerCoins with 1000, 10000 and 100000 in separate checks, so
 * 15000 coins broadcasts both CollectCoins1000 and CollectCoins10000.
 */
using Command;
using IoC;

public class CoinsCollectedAchievementCommand : ICommand {

	[Inject]
	public CoinsModel coinsModel { private get; set; }

	public void Execute() {
		int currentCoins = coinsModel.playerCoins;

		if( currentCoins >= 1000 ) {
			Award( "CollectCoins1000" );
		}

		if( currentCoins >= 10000 ) {
			Award( "CollectCoins10000" );
		}

		if( currentCoins >= 100000 ) {
			Award( "CollectCoins100000" );
		}
	}

	private void Award( string type ) {
		Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", type );
	}
}
