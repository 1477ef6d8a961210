/*
 * Fills the injected screen model with the 28 screen and panel objects set on this component, then
 * sends SCREENS_SET. After that it removes only this component, so the GameObject it sits on stays
 * alive.
 */
using UnityEngine;
using IoC;

public class ScreenMediator : MonoBehaviour
{
	public GameObject dailyRewardScreen;
	public GameObject titleScreen;
	public GameObject menuScreen;
	public GameObject characterSelectScreen;
	public GameObject cutlassSelectScreen;
	public GameObject getCoinsScreen;
	public GameObject getFreeCoinsScreen;
	public GameObject upgradesScreen;
	public GameObject goalsScreen;
	public GameObject gameScreen;
	public GameObject pauseScreen;
	public GameObject languageScreen;
	public GameObject settingsScreen;
	/// <summary>
	/// The field name contineScreen is matched one to one by the model field it is copied into.
	/// </summary>
	public GameObject contineScreen;
	public GameObject gameOverScreen;
	public GameObject popUpPanel;
	public GameObject splatScreen;
	public GameObject quitScreen;
	public GameObject mysteryBoxScreen;
	public GameObject mysteryBoxPrizesScreen;
	public GameObject purchaseScreen;
	public GameObject leaderBoardScreen;
	public GameObject aboutUsScreen;
	public GameObject encyclopediaScreen;
	public GameObject levelUpScreen;
	public GameObject playWithYourFriendsScreen;
	public GameObject doubleCoinsScreen;
	public GameObject rateAppScreen;

	[Inject]
	public ScreenModel model { private get; set; }

	public void Start()
	{
		// Injection has to come first, because model is only reached through the [Inject] property
		// it fills.
		MonoInjection.Inject(this);

		// Each reference goes into the model field with the same name, and one left unassigned in
		// the Inspector is passed on as null.
		model.dailyRewardScreen = dailyRewardScreen;
		model.titleScreen = titleScreen;
		model.menuScreen = menuScreen;
		model.characterSelectScreen = characterSelectScreen;
		model.cutlassSelectScreen = cutlassSelectScreen;
		model.getCoinsScreen = getCoinsScreen;
		model.getFreeCoinsScreen = getFreeCoinsScreen;
		model.upgradesScreen = upgradesScreen;
		model.goalsScreen = goalsScreen;
		model.gameScreen = gameScreen;
		model.pauseScreen = pauseScreen;
		model.languageScreen = languageScreen;
		model.settingsScreen = settingsScreen;
		model.contineScreen = contineScreen;
		model.gameOverScreen = gameOverScreen;
		model.popUpPanel = popUpPanel;
		model.splatScreen = splatScreen;
		model.quitScreen = quitScreen;
		model.mysteryBoxScreen = mysteryBoxScreen;
		model.mysteryBoxPrizesScreen = mysteryBoxPrizesScreen;
		model.purchaseScreen = purchaseScreen;
		model.leaderBoardScreen = leaderBoardScreen;
		model.aboutUsScreen = aboutUsScreen;
		model.encyclopediaScreen = encyclopediaScreen;
		model.levelUpScreen = levelUpScreen;
		model.playWithYourFriendsScreen = playWithYourFriendsScreen;
		model.doubleCoinsScreen = doubleCoinsScreen;
		model.rateAppScreen = rateAppScreen;
		
		// SCREENS_SET goes out only after all the references are in the model, so a listener that
		// opens a screen finds it set.
		Messenger.Broadcast (UIMessages.SCREENS_SET);
		
		Destroy (this);
	}
}
