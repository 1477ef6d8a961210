using IoC;

/// <summary>
/// Mystery boxes waiting to be opened (kept as the MysteryBox single-use amount), the prize drawn
/// for the last one, and what each prize is worth.
/// </summary>
public class MysteryBoxModel
{
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public MysteryBoxPrize mysteryBoxPrize;

	public int mysteryBoxPurchasedInMission {
		get {
			return permanentDataService.mysteryBoxPurchasedInMission;
		}
		set {
			permanentDataService.mysteryBoxPurchasedInMission = value;
		}
	}

	public int GetMysteryBoxAmount()
	{
		return permanentDataService.GetSingleUseAmount(PowerUpSingleUse.MysteryBox);
	}

	public void IncreaseMysteryBoxAmount()
	{
		permanentDataService.SetSingleUseAmount(PowerUpSingleUse.MysteryBox, GetMysteryBoxAmount() + 1);
	}

	public void DecreaseMysteryBoxAmount()
	{
		permanentDataService.SetSingleUseAmount(PowerUpSingleUse.MysteryBox, GetMysteryBoxAmount() - 1);
	}

	/// <summary>
	/// The amounts are not held elsewhere in the code; each is taken from the prize's name (Coins250 is
	/// 250 coins, CutlassPowerUp3 is 3 cutlasses), and one for a token, a power-up or a ruby.
	/// </summary>
	public int GetMysteryBoxTypeValue(MysteryBoxRegularType type)
	{
		switch (type)
		{
			case MysteryBoxRegularType.CutlassPowerUp2:	return 2;
			case MysteryBoxRegularType.CutlassPowerUp3:	return 3;
			case MysteryBoxRegularType.CutlassPowerUp4:	return 4;
			case MysteryBoxRegularType.CutlassPowerUp5:	return 5;
			case MysteryBoxRegularType.Coins250:		return 250;
			case MysteryBoxRegularType.Coins500:		return 500;
			case MysteryBoxRegularType.Coins1000:		return 1000;
			case MysteryBoxRegularType.Coins1500:		return 1500;
			default:									return 1;
		}
	}

	public int GetMysteryBoxTypeValue(MysteryBoxPremiumType type)
	{
		switch (type)
		{
			case MysteryBoxPremiumType.Coins2000:		return 2000;
			case MysteryBoxPremiumType.Coins3000:		return 3000;
			case MysteryBoxPremiumType.Coins4000:		return 4000;
			case MysteryBoxPremiumType.Coins5000:		return 5000;
			default:									return 1;
		}
	}

	public int GetMysteryBoxTypeValue(MysteryBoxGrandPrizeType type)
	{
		return 100000;
	}
}
