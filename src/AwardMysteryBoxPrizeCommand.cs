/*
 * Pays out the prize that SelectMysteryBoxPrizeCommand stored on the mystery box model, and runs
 * on the "MYSTERY_BOX" message. The prize type picks one of three handlers. Each handler reads its
 * matching sub-field, asks the model for that prize's amount, then credits character tokens,
 * single-use power-ups, coins or premium currency.
 */
using UnityEngine;


public class AwardMysteryBoxPrizeCommand : Command.ICommand
{
	[IoC.Inject] 		public MysteryBoxModel 				mysteryBoxModel				{ private get; set; }
	[IoC.Inject] 		public UnlockTokenModel 			characterTokenModel			{ private get; set; }
	[IoC.Inject] 		public PowerUpSingleUseModel		powerUpSingleUseModel		{ private get; set; }
	[IoC.Inject] 		public CoinsModel 					coinsModel					{ private get; set; }
	[IoC.Inject]		public PremiumCurrencyModel			premiumCurrencyModel		{ private get; set; }

	public void Execute()
	{
		MysteryBoxType type					= mysteryBoxModel.mysteryBoxPrize.type;
		// A type with no case falls through the switch and awards nothing.
		switch (type)
		{
			// Each branch reads a different field of the prize, so type and its matching sub-field
			// have to be set together, as SelectMysteryBoxPrizeCommand does.
			case MysteryBoxType.regular			: RegularPrize(); 					break;
			case MysteryBoxType.premium			: PermiumPrize(); 					break;
			case MysteryBoxType.grandPrize		: GrandPrize(); 					break;
		}
	}

	private void RegularPrize()
	{
		MysteryBoxRegularType regularPrize		= mysteryBoxModel.mysteryBoxPrize.regular;
		// The model gives the amount for the exact prize value, so CutlassPowerUp2 to
		// CutlassPowerUp5 credit the same power-up but can credit different counts. The coin cases
		// differ only in that amount.
		int amount								= mysteryBoxModel.GetMysteryBoxTypeValue(regularPrize);
		switch (regularPrize)
		{
			case MysteryBoxRegularType.CharacterTokenCutlass		:	characterTokenModel.IncreaseCharacterTokens(UnlockToken.CutlassToken, amount);				break;
			case MysteryBoxRegularType.CharacterTokenBamboo			:	characterTokenModel.IncreaseCharacterTokens(UnlockToken.BambooToken, amount);				break;
			case MysteryBoxRegularType.CutlassPowerUp2				:	powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount);				break;
			case MysteryBoxRegularType.CutlassPowerUp3	:	powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount);				break;
			case MysteryBoxRegularType.CutlassPowerUp4			:	powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount);				break;
			case MysteryBoxRegularType.CutlassPowerUp5			:	powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount);				break;
			case MysteryBoxRegularType.Coins250						: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
			case MysteryBoxRegularType.Coins500						: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
			case MysteryBoxRegularType.Coins1000					: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
			case MysteryBoxRegularType.Coins1500					: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
		}
	}

	private void PermiumPrize()
	{
		MysteryBoxPremiumType premiumPrize		= mysteryBoxModel.mysteryBoxPrize.premium;
		int amount
				= mysteryBoxModel.GetMysteryBoxTypeValue(premiumPrize);
		// Ruby is the only prize that credits premium currency; the two power-up prizes each map
		// to their own single-use kind.
		switch (premiumPrize)
		{
			case MysteryBoxPremiumType.AreaSkipPowerUp				:	powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, amount);			break;
			case MysteryBoxPremiumType.ScoreBonusPowerUp			:	powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus, amount);			break;
			case MysteryBoxPremiumType.Coins2000					: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
			case MysteryBoxPremiumType.Coins3000					: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
			case MysteryBoxPremiumType.Coins4000					: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
			case MysteryBoxPremiumType.Coins5000					: 	coinsModel.IncreaseUserCoinAmount(amount); 													break;
			case MysteryBoxPremiumType.Ruby							: 	premiumCurrencyModel.IncreasePlayerPremiumCurrency(amount); 								break;
		}
	}

	private void GrandPrize()
	{
		MysteryBoxGrandPrizeType grandPrize		= mysteryBoxModel.mysteryBoxPrize.grandPrize;
		int amount                              = mysteryBoxModel.GetMysteryBoxTypeValue(grandPrize);
		// Only Coins100000 has a case; any other grand prize value awards nothing.
		switch (grandPrize)
		{
			case MysteryBoxGrandPrizeType.Coins100000				: 	coinsModel.IncreaseUserCoinAmount(amount);		break;
		}
	}
}
