/// <summary>
/// Checks that RewardPlayerCommand adds the daily reward for a given consecutive-login count to the
/// coin model and sets lastLoggedIn to the current time. Each test starts from fresh models backed
/// by a storage mock that returns zero for every read. It sets consecutiveLogins, runs Execute,
/// then compares the coins with both GetRewardValue and a fixed figure: counts 0 to 4 give 100,
/// 250, 500, 750 and 1000.
/// </summary>
[TestFixture]
public class RewardPlayerCommandTest : TestBase {

	DailyRewardModel			dailyRewardModel;
	CoinsModel					coinModel;
	RewardPlayerCommand 		rewardPlayerCommand;

	[SetUp]
	public override void SetUp() {
		base.SetUp();
		// Both models share one PermanentDataService over the mock, whose reads all return zero or
		// empty.
		StoreDataServiceMock 	mockStoreDataService = new StoreDataServiceMock();
		PermanentDataService 	permanentDataService = new PermanentDataService();
		permanentDataService.storeDataService = mockStoreDataService;
		permanentDataService.OnInject();
		dailyRewardModel = new DailyRewardModel();
		dailyRewardModel.permanentDataService = permanentDataService;
		coinModel = new CoinsModel();
		coinModel.permanentDataService = permanentDataService;
		rewardPlayerCommand = new RewardPlayerCommand();
		rewardPlayerCommand.dailyRewardModel = dailyRewardModel;
		rewardPlayerCommand.coinModel = coinModel;
	}

	[Test]
	public void givenConsecutiveLoginsZero_whenExecute_thenPlayerCoinsIncreased100AndLastLoggedInResetToCurrentTime() {
		//Given
		Assert.IsTrue(coinModel.playerCoins == 0);
		// Preconditions: the fresh models start with no coins and a lastLoggedIn of 0.
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == 0);
		// Count 0 is the first step of the reward table.
		dailyRewardModel.consecutiveLogins = 0;
		//When
		rewardPlayerCommand.Execute();
		//Then
		int rewardValue = dailyRewardModel.GetRewardValue(dailyRewardModel.consecutiveLogins);
		// Fixed figure for count 0; comparing with it as well as with GetRewardValue catches a
		// table change that the command would follow silently.
		int expectedReward = 100;
		// lastLoggedIn must equal CurrentTime() as read just after Execute.
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == dailyRewardModel.CurrentTime());
		Assert.IsTrue(coinModel.playerCoins != 0);
		// With coins starting at 0, the total after one Execute equals the single reward added.
		Assert.IsTrue(coinModel.playerCoins == rewardValue);
		Assert.IsTrue(coinModel.playerCoins == expectedReward);
		// Pins the table entry itself: GetRewardValue(0) is 100.
		Assert.IsTrue(rewardValue == expectedReward);
	}

	[Test]
	public void givenConsecutiveLoginsOne_whenExecute_thenPlayerCoinsIncreased250AndLastLoggedInResetToCurrentTime() {
		//Given
		Assert.IsTrue(coinModel.playerCoins == 0);
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == 0);
		// One consecutive login raises the reward to 250.
		dailyRewardModel.consecutiveLogins = 1;
		//When
		rewardPlayerCommand.Execute();
		//Then
		int rewardValue = dailyRewardModel.GetRewardValue(dailyRewardModel.consecutiveLogins);
		int expectedReward = 250;
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == dailyRewardModel.CurrentTime());
		Assert.IsTrue(coinModel.playerCoins != 0);
		Assert.IsTrue(coinModel.playerCoins == rewardValue);
		Assert.IsTrue(coinModel.playerCoins == expectedReward);
		Assert.IsTrue(rewardValue == expectedReward);
	}

	[Test]
	public void givenConsecutiveLoginsTwo_whenExecute_thenPlayerCoinsIncreased500AndLastLoggedInResetToCurrentTime() {
		//Given
		Assert.IsTrue(coinModel.playerCoins == 0);
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == 0);
		// Two consecutive logins: reward 500.
		dailyRewardModel.consecutiveLogins = 2;
		//When
		rewardPlayerCommand.Execute();
		//Then
		int rewardValue = dailyRewardModel.GetRewardValue(dailyRewardModel.consecutiveLogins);
		int expectedReward = 500;
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == dailyRewardModel.CurrentTime());
		Assert.IsTrue(coinModel.playerCoins != 0);
		Assert.IsTrue(coinModel.playerCoins == rewardValue);
		Assert.IsTrue(coinModel.playerCoins == expectedReward);
		Assert.IsTrue(rewardValue == expectedReward);
	}

	[Test]
	public void givenConsecutiveLoginsThree_whenExecute_thenPlayerCoinsIncreased750AndLastLoggedInResetToCurrentTime() {
		//Given
		Assert.IsTrue(coinModel.playerCoins == 0);
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == 0);
		// Three: reward 750, 250 more than the previous step.
		dailyRewardModel.consecutiveLogins = 3;
		//When
		rewardPlayerCommand.Execute();
		//Then
		int rewardValue = dailyRewardModel.GetRewardValue(dailyRewardModel.consecutiveLogins);
		int expectedReward = 750;
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == dailyRewardModel.CurrentTime());
		Assert.IsTrue(coinModel.playerCoins != 0);
		Assert.IsTrue(coinModel.playerCoins == rewardValue);
		Assert.IsTrue(coinModel.playerCoins == expectedReward);
		Assert.IsTrue(rewardValue == expectedReward);
	}

	[Test]
	public void givenConsecutiveLoginsFour_whenExecute_thenPlayerCoinsIncreased1000AndLastLoggedInResetToCurrentTime() {
		//Given
		Assert.IsTrue(coinModel.playerCoins == 0);
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == 0);
		// Four: reward 1000, the highest count these tests cover.
		dailyRewardModel.consecutiveLogins = 4;
		//When
		rewardPlayerCommand.Execute();
		//Then
		int rewardValue = dailyRewardModel.GetRewardValue(dailyRewardModel.consecutiveLogins);
		int expectedReward = 1000;
		Assert.IsTrue(dailyRewardModel.lastLoggedIn == dailyRewardModel.CurrentTime());
		Assert.IsTrue(coinModel.playerCoins != 0);
		Assert.IsTrue(coinModel.playerCoins == rewardValue);
		Assert.IsTrue(coinModel.playerCoins == expectedReward);
		Assert.IsTrue(rewardValue == expectedReward);
	}
	
}
