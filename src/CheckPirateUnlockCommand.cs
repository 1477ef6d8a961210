/*
 * Owning more than one character broadcasts UnlockPirate, and owning as many as exist broadcasts
 * UnlockAllPirates, so one owned out of one total yields only the latter.
 */
using IoC;
using Command;

public class CheckPirateUnlockCommand : ICommand {

	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }

	public void Execute() {
		int ownedPirates = playerCharactersModel.PlayerOwnCount();

		if( ownedPirates > 1 ) {
			Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", "UnlockPirate" );
		}

		if( ownedPirates == playerCharactersModel.GetAllPlayerCharacters().Count ) {
			Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", "UnlockAllPirates" );
		}
	}
}
