/*
 * Starts the game from the splash scene with scripted steps and checks the title scene's screens,
 * stored prefs, audio and what the game logs. A test may seed stored values and then Start again
 * to model a later launch. Shown, Flushed and Now are read fresh on each use. The daily-reward and
 * rate-app tests place stored times hours before Now, so the thresholds in the test names are
 * crossed without waiting.
 */
using System;
using System.IO;

/// <summary>
/// The jobs of the splash and title scenes, run from the start.
/// </summary>
[TestFixture]
public class TitleJobsTest : JobTestBase
{
	bool Shown<T>() where T : UnityEngine.MonoBehaviour { return host.Find<T>(null).gameObject.activeSelf; }

	/// <summary>
	/// Reads the prefs file from disk, so it shows only what the store has flushed, not values held
	/// in memory.
	/// </summary>
	string Flushed { get { return File.ReadAllText(Path.Combine(dataPath, "playerprefs.json")); } }

	/// <summary>
	/// Current time as DailyRewardModel reports it; the tests subtract hours as multiples of 3600,
	/// treating it as seconds.
	/// </summary>
	int Now { get { return new DailyRewardModel().CurrentTime(); } }

	[Test]
	public void Launch_splashThenTitleAfter3s_analyticsSessionAndMenuMusic()
	{
		// At 2.9 s the splash is still up; 0.3 s more crosses the 3 s mark into the title.
		string log = Logged(() => Start("wait 2.9"));
		Assert.IsTrue(host.scene == "SplashScene" && log.Contains("Flurry: session started"));
		Run("wait 0.3");
		Assert.IsTrue(host.scene == "TitleScene" && Shown<TitleScreenView>());
		Assert.IsTrue(AudioModel.menuMusic != null && AudioModel.menuMusic.isPlaying);
	}

	[Test]
	public void Start_introOnFirstRun_elseMenuLoadingThenMenu()
	{
		// The first start has no tutorial flag and goes to the intro; the second, with
		// PLAY_TUTORIAL seeded, goes through menu loading instead.
		Start("wait 4", "click TitleScreenView.startButton", "wait 0.1");
		Assert.IsTrue(host.scene == "IntroScene");
		Seed("PLAY_TUTORIAL", 1);
		Start("wait 4", "click TitleScreenView.startButton", "wait 0.05");
		Assert.IsTrue(host.scene == "MenuLoadingScene");
		Run("wait 2.5");
		Assert.IsTrue(host.scene == "MenuScene");
	}

	[Test]
	public void Settings_muteAndUnmute_storedAndShown_backToTitle()
	{
		Start("wait 4", "click TitleScreenView.settingsButton", "click SettingsScreenView.musicButton", "click SettingsScreenView.soundEffectsButton");
		SettingsScreenView settings = host.Find<SettingsScreenView>(null);
		// Each toggle is stored as 1, and the music toggle mutes the playing menu music at once.
		Assert.IsTrue(store.GetInt("MuteMusic") == 1 && store.GetInt("MuteSoundEffects") == 1 && AudioModel.menuMusic.mute);
		Assert.IsTrue(settings.musicOff.activeSelf && !settings.musicOn.activeSelf && settings.soundEffectsOff.activeSelf && !settings.soundEffectsOn.activeSelf);
		Run("click SettingsScreenView.musicButton", "click SettingsScreenView.soundEffectsButton");
		Assert.IsTrue(store.GetInt("MuteMusic") == 0 && store.GetInt("MuteSoundEffects") == 0 && !AudioModel.menuMusic.mute);
		Assert.IsTrue(!settings.musicOff.activeSelf && settings.musicOn.activeSelf && !settings.soundEffectsOff.activeSelf && settings.soundEffectsOn.activeSelf);
		Run("click SettingsScreenView.backButton");
		Assert.IsTrue(Shown<TitleScreenView>() && !Shown<SettingsScreenView>());
	}

	[Test]
	public void Language_storedAndSetInLocalization_keptOnANewStart()
	{
		Start("wait 4", "click TitleScreenView.settingsButton", "click SettingsScreenView.languageButton", "click LanguageScreenView.frenchButton");
		// The language is stored as the enum's int value, and the start after the quit must
		// restore it.
		Assert.IsTrue(store.GetInt("languageValue") == (int)LanguageType.french && Localization.instance.currentLanguage == "French");
		Assert.IsTrue(Shown<SettingsScreenView>() && !Shown<LanguageScreenView>());
		Run("quit");
		Start("wait 4");
		Assert.IsTrue(Localization.instance.currentLanguage == "French");
	}

	[Test]
	public void DailyReward_firstLaunchStoresTime_after20hCoinsOfTheDay_after2hNone()
	{
		Start("wait 4");
		// The first launch only stores the login time and shows no reward.
		Assert.IsTrue(store.GetInt("LAST_LOGGED_IN") != 0 && Shown<TitleScreenView>() && !Shown<DailyRewardScreenView>());
		// 20 hours since the last login, with one consecutive login, counts as a return: the count
		// becomes 2 and 500 coins are credited before collect is pressed.
		Seed("LAST_LOGGED_IN", Now - 20 * 3600);
		Seed("CONSECUTIVE_LOGINS", 1);
		Start("wait 4");
		Assert.IsTrue(Shown<DailyRewardScreenView>() && !Shown<TitleScreenView>());
		Assert.IsTrue(store.GetInt("CONSECUTIVE_LOGINS") == 2 && store.GetInt("PlayerCoinsValue") == 500);
		Run("click DailyRewardScreenView.collectButton");
		Assert.IsTrue(Shown<TitleScreenView>() && !Shown<DailyRewardScreenView>());
		// Only 2 hours later there is no new reward, and coins stay at 500.
		Seed("LAST_LOGGED_IN", Now - 2 * 3600);
		Start("wait 4");
		Assert.IsTrue(Shown<TitleScreenView>() && store.GetInt("PlayerCoinsValue") == 500);
	}

	[Test]
	public void RateApp_after48h_rateOpensStoreAndStops_neverStops_laterOnlyHides()
	{
		// Each pass reseeds an unrated state last shown 49 hours ago, past the 48 hour gap, so the
		// prompt appears on every pass.
		foreach (string button in new[] { "rateAppButton", "neverButton", "laterButton" }) {
			Seed("RATE_APP", 0);
			Seed("LAST_DISPLAY_RATE_APP", Now - 49 * 3600);
			Start("wait 4");
			Assert.IsTrue(Shown<RateAppScreenView>());
			string log = Logged(() => Run("click RateAppScreenView." + button));
			Assert.IsTrue(!Shown<RateAppScreenView>() && log.Contains("Application.OpenURL market://") == (button == "rateAppButton"));
			// Rate and never both store RATE_APP as 1; later leaves 0.
			Assert.IsTrue(store.GetInt("RATE_APP") == (button == "laterButton" ? 0 : 1));
		}
	}

	[Test]
	public void AboutUs_websiteRateAndBack_helpFromSettings()
	{
		Start("wait 4", "click TitleScreenView.infoButton");
		Assert.IsTrue(Shown<AboutUsScreenView>() && !Shown<TitleScreenView>());
		Assert.IsTrue(Logged(() => Run("click AboutUsScreenView.visitWebsiteButton")).Contains("Web view: http"));
		Assert.IsTrue(Logged(() => Run("click AboutUsScreenView.rateAppButton")).Contains("Application.OpenURL market://"));
		Run("click AboutUsScreenView.backButton");
		Assert.IsTrue(Shown<TitleScreenView>() && !Shown<AboutUsScreenView>());
		Run("click TitleScreenView.settingsButton");
		Assert.IsTrue(Logged(() => Run("click SettingsScreenView.helpSupportButton")).Contains("Web view: https://support."));
	}

	[Test]
	public void Achievements_signInFailsAndStoresNothing_awardOncePerIdAndScene()
	{
		Start("wait 4");
		Assert.IsTrue(Logged(() => Run("click TitleScreenView.achievementsButton")).Contains("sign-in failed"));
		TitleScreenView title = host.Find<TitleScreenView>(null);
		Assert.IsTrue(title.googlePlus.activeSelf && !title.googleAchievements.activeSelf && store.GetString("AchievementsPreviousLogin") == null);
		Action award = () => { Messenger.Broadcast<string>("AWARD_ACHIEVEMENT", AchievementTypes.CLEAR_AREAS_10); Messenger.Broadcast<string>("AWARD_ACHIEVEMENT", AchievementTypes.CLEAR_AREAS_10); };
		string reported = "achievement " + AchievementTypes.ConvertAchievementTypeForGooglePlay(AchievementTypes.CLEAR_AREAS_10);
		// The two identical awards must log the report once: splitting on it gives two pieces.
		Assert.IsTrue(Logged(award).Split(reported).Length == 2);
		// After the scene reloads, the same pair of awards is reported exactly once more.
		host.Load("TitleScene");
		Assert.IsTrue(Logged(award).Split(reported).Length == 2);
	}

	[Test]
	public void BackOnTitleQuits_storeFlushedOnPauseAndQuit()
	{
		Start("wait 4", "click TitleScreenView.settingsButton", "click SettingsScreenView.musicButton");
		// The music change is not on disk yet; the pause writes it, while the later sound-effects
		// change waits for the quit.
		Assert.IsTrue(!Flushed.Contains("MuteMusic"));
		Run("pause", "resume", "click SettingsScreenView.soundEffectsButton", "click SettingsScreenView.backButton");
		Assert.IsTrue(Flushed.Contains("MuteMusic") && !Flushed.Contains("MuteSoundEffects"));
		Assert.IsTrue(Logged(() => Run("back")).Contains("Application.Quit") && host.quit);
		Assert.IsTrue(Flushed.Contains("MuteSoundEffects"));
	}

	[Test]
	public void RateApp_notPromptedOnceRatedOrWithin48h()
	{
		// Already rated, 49 hours brings no prompt; unrated at 47 hours is still inside the gap.
		Seed("RATE_APP", 1);
		Seed("LAST_DISPLAY_RATE_APP", Now - 49 * 3600);
		Start("wait 4");
		Assert.IsTrue(Shown<TitleScreenView>() && !Shown<RateAppScreenView>());
		Seed("RATE_APP", 0);
		Seed("LAST_DISPLAY_RATE_APP", Now - 47 * 3600);
		Start("wait 4");
		Assert.IsTrue(Shown<TitleScreenView>() && !Shown<RateAppScreenView>());
	}

	[Test]
	public void Back_onAScreenOverTheTitle_returnsToTheTitleWithoutQuitting()
	{
		// Back first closes the settings screen; only a second back on the title quits.
		Start("wait 4", "click TitleScreenView.settingsButton", "back");
		Assert.IsTrue(!host.quit && Shown<TitleScreenView>() && !Shown<SettingsScreenView>());
		Run("back");
		Assert.IsTrue(host.quit);
	}
}
