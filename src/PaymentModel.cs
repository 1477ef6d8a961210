using System;
using System.Collections.Generic;

/// <summary>
/// The state of the payment in progress and the external store's items. The items are kept for
/// the whole process, since the purchase services ask the store for them only once.
/// </summary>
public class PaymentModel
{
	public bool paymentInProgress;
	public bool connectionFail;
	public int softCurrencyAmountNeeded;
	public int premiumCurrencyAmountNeeded;
	public int tokensNeeded;

	private static Dictionary<ExternalStoreItemID, ExternalStoreItem> externalStoreItems = new Dictionary<ExternalStoreItemID, ExternalStoreItem>();

	// The packs of each currency, smallest first.
	private static readonly ExternalStoreItemID[] softCurrencyItems = { ExternalStoreItemID.BagOfCoins, ExternalStoreItemID.ChaliceOfCoins, ExternalStoreItemID.ChestOfCoins };
	private static readonly ExternalStoreItemID[] premiumCurrencyItems = { ExternalStoreItemID.PileOfRubies, ExternalStoreItemID.CrownOfRubies, ExternalStoreItemID.PurseOfRubies, ExternalStoreItemID.CartOfRubies, ExternalStoreItemID.VaultOfRubies };

	public void SetExternalStoreItems(List<ExternalStoreItem> items)
	{
		foreach (ExternalStoreItem item in items)
		{
			// The purchase services give an empty identifier for a product they don't know.
			if (!string.IsNullOrEmpty(item.productIdentifier))
			{
				externalStoreItems[(ExternalStoreItemID)Enum.Parse(typeof(ExternalStoreItemID), item.productIdentifier, true)] = item;
			}
		}
		Messenger.Broadcast("EXTERNAL_STORE_ITEMS_ADDED");
	}

	public ExternalStoreItem GetExternalStoreItem(ExternalStoreItemID id)
	{
		ExternalStoreItem item;
		return externalStoreItems.TryGetValue(id, out item) ? item : null;
	}

	/// <summary>
	/// The currency a pack gives; 0 for the other items. The code holds no amounts for the packs:
	/// the ruby packs follow the continue cost ladder in PremiumCurrencyModel (8 to its cap of
	/// 128), the coin packs the hero prices in SetUpPlayerCharactersCommand (10000 the cheapest,
	/// 50000 the middle ones, 100000 the dearest).
	/// </summary>
	public int GetInternalCurrencyValue(ExternalStoreItemID id)
	{
		switch (id)
		{
			case ExternalStoreItemID.PileOfRubies:		return 8;
			case ExternalStoreItemID.CrownOfRubies:		return 16;
			case ExternalStoreItemID.PurseOfRubies:		return 32;
			case ExternalStoreItemID.CartOfRubies:		return 64;
			case ExternalStoreItemID.VaultOfRubies:		return 128;
			case ExternalStoreItemID.BagOfCoins:		return 10000;
			case ExternalStoreItemID.ChaliceOfCoins:	return 50000;
			case ExternalStoreItemID.ChestOfCoins:		return 100000;
			default:									return 0;
		}
	}

	public ExternalStoreItemID GetExternalStoreItemIDFromSoftCurrencyNeeded(int amountNeeded)
	{
		return SmallestPackCovering(softCurrencyItems, amountNeeded);
	}

	public ExternalStoreItemID GetExternalStoreItemIDFromPremiumCurrencyNeeded(int amountNeeded)
	{
		return SmallestPackCovering(premiumCurrencyItems, amountNeeded);
	}

	public bool ExternalStoreItemIsNonConsumeable(ExternalStoreItemID id)
	{
		return id == ExternalStoreItemID.DoubleCoins;
	}

	public bool ExternalStoreItemIDIsSoftCurrency(ExternalStoreItemID id)
	{
		return Array.IndexOf(softCurrencyItems, id) >= 0;
	}

	public bool ExternalStoreItemIDIsPremiumCurrency(ExternalStoreItemID id)
	{
		return Array.IndexOf(premiumCurrencyItems, id) >= 0;
	}

	/// <summary>
	/// The smallest pack that gives the amount needed, else the largest.
	/// </summary>
	private ExternalStoreItemID SmallestPackCovering(ExternalStoreItemID[] packs, int amountNeeded)
	{
		for (int i = 0; i < packs.Length; i++)
		{
			if (GetInternalCurrencyValue(packs[i]) >= amountNeeded)
			{
				return packs[i];
			}
		}
		return packs[packs.Length - 1];
	}
}
