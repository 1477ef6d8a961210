/*
 * Checks how SetDailyRewardCommand reacts to the time since lastLoggedIn. A first login (0) and a
 * login 10 hours later lead to TITLE_SCREEN, while 19 or 49 hours lead to DAILY_REWARD, with
 * consecutiveLogins raised to 1 or left at 0. Each expectation is registered with Assert.Async
 * before Execute.
 */
using UnityEngine;

[TestFixture]
public class SetDailyRewardCommandTest : TestBase {

	DailyRewardModel			dailyRewardModel;
	SetDailyRewardCommand 		setDailyRewardCommand;
	
	[SetUp]
	public override void SetUp() {
		base.SetUp();
		StoreDataServiceMock 	mockStoreDataService = new StoreDataServiceMock();
		PermanentDataService 	permanentDataService = new PermanentDataService();
		permanentDataService.storeDataService = mockStoreDataService;
		permanentDataService.OnInject();
		dailyRewardModel = new DailyRewardModel();
		dailyRewardModel.permanentDataService = permanentDataService;
		setDailyRewardCommand = new SetDailyRewardCommand();
		setDailyRewardCommand.model = dailyRewardModel;
	}

	[TestAsync]
	public void givenFirstLogin_whenExecute_thenUIMessagesTitleScreenDailyRewardLastLoggedInSetToCurrentTime() {
		//Given
		dailyRewardModel.lastLoggedIn = 0;
		//Then
		Assert.Async("TITLE_SCREEN", delegate() {
			// A first login stamps lastLoggedIn with the current time.
			Assert.IsTrue(dailyRewardModel.lastLoggedIn == dailyRewardModel.CurrentTime());
		});
		//When
		setDailyRewardCommand.Execute();
	}

	[TestAsync]
	public void givenSecondLoginAfterTenHours_whenExecute_thenUIMessagesTitleScreen() {
		//Given
		int secondsSinceLogin = 36000; //10 hours
		// Times are in seconds: now minus 36000 is 10 hours ago.
		int previousTime = dailyRewardModel.CurrentTime() - secondsSinceLogin;
		dailyRewardModel.lastLoggedIn = previousTime;
		//Then
		Assert.Async("TITLE_SCREEN", delegate() {
			// At 10 hours the stored login time stays untouched.
			Assert.IsTrue(dailyRewardModel.lastLoggedIn == previousTime);
		});
		//When
		setDailyRewardCommand.Execute();
	}

	[TestAsync]
	public void givenLastLoggedInHasBeenSetToNinteenHoursAgo_whenExecute_thenDailyRewardWithConsecutiveLogins() {
		//Given
		dailyRewardModel.consecutiveLogins = 0;
		//Then
		Assert.Async("DAILY_REWARD", delegate() {
			// At 19 hours the streak grows from 0 to 1.
			Assert.IsTrue(dailyRewardModel.consecutiveLogins == 1);
		});
		int secondsSinceLogin = 68400; //19 hours
		// The Async callback is already registered above; only the time must be set before
		// Execute.
		int previousTime = dailyRewardModel.CurrentTime() - secondsSinceLogin;
		dailyRewardModel.lastLoggedIn = previousTime;
		//When
		setDailyRewardCommand.Execute();
	}

	[TestAsync]
	public void givenLastLoggedInHasBeenSetToFourtyNineHoursAgo_whenExecute_thenDailyRewardWithNoConsecutiveLogins() {
		//Given
		dailyRewardModel.consecutiveLogins = 0;
		//Then
		Assert.Async("DAILY_REWARD", delegate() {
			Assert.IsTrue(dailyRewardModel.consecutiveLogins == 0);
		});
		// 176400 seconds is 49 hours, a gap after which the streak is not increased.
		int secondsSinceLogin = 176400; //49 hours
		int previousTime = dailyRewardModel.CurrentTime() - secondsSinceLogin;
		dailyRewardModel.lastLoggedIn = previousTime;
		//When
		setDailyRewardCommand.Execute();
	}
	
}
