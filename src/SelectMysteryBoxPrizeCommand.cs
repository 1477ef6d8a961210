/*
 * Opens one mystery box if any remain: it spends a box, draws a weighted random prize, stores it
 * on the model and sends "MYSTERY_BOX" so the award command pays it out. With no boxes left it
 * sends "CHECK_LEVEL_UP_REWARD" instead.
 */
using UnityEngine;

public class SelectMysteryBoxPrizeCommand : Command.ICommand
{
	/// <summary>
	/// Band widths out of 10000 for the weighted draw. Taken in CalculatePrize order they add up to
	/// 10000: regular 9503, premium 495, grand 2.
	/// </summary>
	private const int CHARACTER_TOKEN_CUTLASS				= 1303;
	private const int CHARACTER_TOKEN_BAMBOO				= 1350;

	private const int CUTLASSES_2							= 1400;
	private const int CUTLASSES_3							= 1250;
	private const int CUTLASSES_4							= 1000;
	private const int CUTLASSES_5							= 750;
	private const int COINS_250								= 1500;
	private const int COINS_500								= 500;
	private const int COINS_1000							= 250;
	private const int COINS_1500							= 200;

	private const int SCORE_BONUS							= 150;
	private const int AREA_SKIP								= 100;

	private const int COINS_2000							= 75;
	private const int COINS_3000							= 50;
	private const int COINS_4000							= 25;
	private const int COINS_5000							= 20;
	private const int RUBY									= 75;

	private const int COINS_10000							= 2;

	[IoC.Inject] 	public MysteryBoxModel 		mysteryBoxModel				{ private get; set; }

	/// <summary>
	/// Per-draw state shared by the band methods; Execute resets it before each CalculatePrize.
	/// </summary>
	private MysteryBoxPrize prize;
	private int previousValue;
	private int random;

	public void Execute()
	{
		if(mysteryBoxModel.GetMysteryBoxAmount() > 0)
		{
			mysteryBoxModel.DecreaseMysteryBoxAmount();
			prize					= new MysteryBoxPrize();
			previousValue			= 0;
			// Unity's integer Random.Range excludes the upper bound, so the roll is 1 to 10000.
			random					= Random.Range(1, 10001);
			CalculatePrize();
			mysteryBoxModel.mysteryBoxPrize				= prize;
			// This is the counter MysteryBoxMissionCommand checks.
			mysteryBoxModel.mysteryBoxPurchasedInMission++;
			Messenger.Broadcast("MYSTERY_BOX");
		}else{
			Messenger.Broadcast("CHECK_LEVEL_UP_REWARD");
		}
	}

	/// <summary>
	/// Bands are laid end to end in this order. Every check runs, and a later match overwrites
	/// prize. Example: a roll of 9600 lands in the score bonus band, above 9503 and up to 9653.
	/// </summary>
	private void CalculatePrize()
	{
		RegularPrize(CHARACTER_TOKEN_CUTLASS, 	MysteryBoxRegularType.CharacterTokenCutlass);
		RegularPrize(CHARACTER_TOKEN_BAMBOO, 	MysteryBoxRegularType.CharacterTokenBamboo);
		RegularPrize(CUTLASSES_2						, 	MysteryBoxRegularType.CutlassPowerUp2);
		RegularPrize(CUTLASSES_3					, 	MysteryBoxRegularType.CutlassPowerUp3);
		RegularPrize(CUTLASSES_4						, 	MysteryBoxRegularType.CutlassPowerUp4);
		RegularPrize(CUTLASSES_5						, 	MysteryBoxRegularType.CutlassPowerUp5);
		RegularPrize(COINS_250							, 	MysteryBoxRegularType.Coins250);
		RegularPrize(COINS_500							, 	MysteryBoxRegularType.Coins500);
		RegularPrize(COINS_1000							, 	MysteryBoxRegularType.Coins1000);
		RegularPrize(COINS_1500							, 	MysteryBoxRegularType.Coins1500);
		
		PremiumPrize(SCORE_BONUS						, 	MysteryBoxPremiumType.ScoreBonusPowerUp);
		PremiumPrize(AREA_SKIP							, 	MysteryBoxPremiumType.AreaSkipPowerUp);
		PremiumPrize(COINS_2000							, 	MysteryBoxPremiumType.Coins2000);
		PremiumPrize(COINS_3000							, 	MysteryBoxPremiumType.Coins3000);
		PremiumPrize(COINS_4000							, 	MysteryBoxPremiumType.Coins4000);
		PremiumPrize(COINS_5000							, 	MysteryBoxPremiumType.Coins5000);
		PremiumPrize(RUBY								, 	MysteryBoxPremiumType.Ruby);
		
		GrandPrize(COINS_10000, MysteryBoxGrandPrizeType.Coins100000);
	}


	private void RegularPrize(int currentRange, MysteryBoxRegularType regularPrize)
	{
		int currentValue						= previousValue + currentRange;
		
		if(random >	previousValue && random <= previousValue + currentValue)
		{
			prize.type							= MysteryBoxType.regular;
			prize.regular						= regularPrize;
		}
		// previousValue moves by the band width alone, marking where the next band starts.
		previousValue 							+= currentRange;
	}

	private void PremiumPrize(int currentRange, MysteryBoxPremiumType premiumPrize)
	{
		int currentValue							= previousValue + currentRange;
	
		if(random >	previousValue && random <= currentValue)
		{
			prize.type							= MysteryBoxType.premium;
			prize.premium						= premiumPrize;
		}
		previousValue 							+= currentRange;
	}

	/// <summary>
	/// With previousValue at 9998 after all other bands, only rolls of 9999 and 10000 give the
	/// grand prize.
	/// </summary>
	private void GrandPrize(int currentRange, MysteryBoxGrandPrizeType grandPrize)
	{
		int currentValue							= previousValue + currentRange;
	
		if(random >	previousValue && random <= currentValue)
		{
			prize.type							= MysteryBoxType.grandPrize;
			prize.grandPrize					= grandPrize;
		}
		previousValue 							+= currentRange;
	}
}
