/*
 * Broadcasts AWARD_ACHIEVEMENT with a clear-areas id only when AreaModel.areasComplete is exactly
 * 10, 25, 50 or 75; any other count, such as 26, broadcasts nothing.
 */
using IoC;

using Command;

public class CheckClearAreaAchievementCommand : ICommand {

	[Inject]
	public AreaModel areaModel { private get; set; }

	public void Execute() {
		int areasCleared = areaModel.areasComplete;

		switch( areasCleared ) {
			case 10 :
				Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", "Clear10Areas" );
				break;

			case 25 :
				Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", "Clear25Areas" );
				break;

			case 50 :
				Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", "Clear50Areas" );
				break;

			case 75 :
				Messenger.Broadcast<string>( "AWARD_ACHIEVEMENT", "Clear75Areas" );
				break;
		}
	}
}
