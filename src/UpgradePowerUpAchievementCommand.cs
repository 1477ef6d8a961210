/*
 * Broadcasts a fully-upgraded achievement when the power-up set before Execute has reached
 * PowerUpUpgrade.Grade6 in PowerUpUpgradeModel; each of six power-ups maps to its own id.
 */
using Command;
using IoC;

public class UpgradePowerUpAchievementCommand : ICommand {

	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }

	public PowerUp powerUp { private get; set; }

	public void Execute() {
		PowerUpUpgrade upgrade = powerUpUpgradeModel.GetPowerUpUpgrade( powerUp );

		// Any lower grade, or a power-up outside the six cases, broadcasts nothing; repeats at
		// Grade6 are dropped by AwardAchievementCommand.
		if( upgrade == PowerUpUpgrade.Grade6 ) {
			switch( powerUp ) {

				case PowerUp.CoinMagnet :
					Award( "FullyUpgradeCoinHook" );
					break;

				case PowerUp.Multiplier :
					Award( "FullyUpgradeDoubleMultiplier" );
					break;

				case PowerUp.DestoryBombsAndShields :
					Award( "FullyUpgradeRockHammer" );
					break;

				case PowerUp.EnemiesDieOnOneHit :
					Award( "FullyUpgradeOneHit" );
					break;

				case PowerUp.PlayerProjectileBomb :
					Award( "FullyUpgradeCannonGun" );
					break;

				case PowerUp.CoinArea :
					Award( "FullyUpgradeCoinRush" );
					break;
			}
		}
	}

	private void Award( string type ) {
		Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", type );
	}
}
