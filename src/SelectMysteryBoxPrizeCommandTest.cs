/*
 * Checks that SelectMysteryBoxPrizeCommand fills mysteryBoxModel.mysteryBoxPrize and that the
 * field matching the prize's type is set. The assertions are registered for the MYSTERY_BOX
 * message before Execute runs.
 */
using UnityEngine;

[TestFixture]
public class SelectMysteryBoxPrizeCommandTest : TestBase {

	MysteryBoxModel					mysteryBoxModel;
	SelectMysteryBoxPrizeCommand	selectMysteryBoxPrizeCommand;

	[SetUp]
	public override void SetUp() {
		base.SetUp();
		StoreDataServiceMock 		mockStoreDataService = new StoreDataServiceMock();
		PermanentDataService 		permanentDataService = new PermanentDataService();
		permanentDataService.storeDataService = mockStoreDataService;
		permanentDataService.OnInject();
		mysteryBoxModel = new MysteryBoxModel();
		mysteryBoxModel.permanentDataService = permanentDataService;
		selectMysteryBoxPrizeCommand = new SelectMysteryBoxPrizeCommand();
		selectMysteryBoxPrizeCommand.mysteryBoxModel = mysteryBoxModel;
	}

	[TestAsync]
	public void givenIncreaseMysteryBoxAmount_whenExecute_thenMysteryBoxPrizeIsNotNull() {
		//Then 
		Assert.Async("MYSTERY_BOX", delegate() {
			Assert.IsNotNull(mysteryBoxModel.mysteryBoxPrize);
			// A prize has one type, so at most one of these three separate ifs runs, and only that
			// type's field is checked.
			if(mysteryBoxModel.mysteryBoxPrize.type == MysteryBoxType.regular) {
				// Logs the prize value to help read a failing run.
				Debug.Log("mysteryBoxModel.mysteryBoxPrize.regular " + mysteryBoxModel.mysteryBoxPrize.regular);
				Assert.IsNotNull(mysteryBoxModel.mysteryBoxPrize.regular);
			} if(mysteryBoxModel.mysteryBoxPrize.type == MysteryBoxType.premium) {
				Debug.Log("mysteryBoxModel.mysteryBoxPrize.premium " + mysteryBoxModel.mysteryBoxPrize.premium);
				Assert.IsNotNull(mysteryBoxModel.mysteryBoxPrize.premium);
			} if(mysteryBoxModel.mysteryBoxPrize.type == MysteryBoxType.grandPrize) {
				Debug.Log("mysteryBoxModel.mysteryBoxPrize.grandPrize " + mysteryBoxModel.mysteryBoxPrize.grandPrize);
				Assert.IsNotNull(mysteryBoxModel.mysteryBoxPrize.grandPrize);
			}
		});
		// Given step: the model's amount is raised once before the command runs.
		mysteryBoxModel.IncreaseMysteryBoxAmount();
		//When
		selectMysteryBoxPrizeCommand.Execute();
	}
	
}
