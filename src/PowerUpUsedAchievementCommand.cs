/*
 * Maps the message of a used power-up to its achievement id and broadcasts it. message must be set
 * before Execute, and any string outside the four cases broadcasts nothing.
 */
using IoC;
using Command;

public class PowerUpUsedAchievementCommand : ICommand {

	public string message { private get; set; }

	public void Execute() {
		switch( message ) {

			case "POWER_UP_CUTLAS" :
				Award( "UseCutlassPowerUp" );
				break;

			case "POWER_UP_MYSTERY_BOX" :
				Award( "UseMysteryBoxPowerUp" );
				break;

			case "POWER_UP_SINGLE_USE_AREA_SKIP" :
				Award( "UseAreaSkipPowerUp" );
				break;

			case "POWER_UP_SINGLE_USE_SCORE_BONUS" :
				Award( "UseScoreBonusPowerUp" );
				break;
		}
	}

	private void Award( string type ) {
		Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", type );
	}
}
