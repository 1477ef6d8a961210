/*
 * Registers six player cutlass entries with PlayerCutlassModel, in this order: Wooden, Steal,
 * Candy, Samuri, Legend, Hammer. Each entry pairs a prefab path and a profile resource with
 * localized name, description and special-ability text, a payment type and a cost. Create builds
 * the PlayerCutlass and reads ownership from permanent storage unless the entry is forced to
 * owned. Localized text is looked up when Execute runs, so it reflects the language active at that
 * moment.
 */
using UnityEngine;

public class SetUpPlayerCutlassCommand : Command.ICommand
{
	[IoC.Inject]
	public PlayerCutlassModel model { private get; set; }

	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public void Execute()
	{
		string woodResource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_02";
		string woodProfileResource = "SWO_01";
		string woodName = Localization.instance.Get("playerCutlassWoodName");
		string woodDescription = Localization.instance.Get("playerCutlassWoodDescription");
		string woodSpecialAbility = Localization.instance.Get("playerCutlassWoodSpecialAbility");

		// The wooden cutlass costs nothing and is marked owned whatever the stored data says.
		Create(woodResource, woodProfileResource, PlayerCutlassType.Wooden, woodName, woodDescription, 
		       woodSpecialAbility, InternalPaymentType.Other, 0, true);

		string stealResource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_01";
		string stealProfileResource = "SWO_02";
		string stealName = Localization.instance.Get("playerCutlassStealName");
		string stealDescription = Localization.instance.Get("playerCutlassStealDescription");
		string stealSpecialAbility = Localization.instance.Get("playerCutlassStealSpecialAbility");

		// Soft-currency entries cost 10000 here and 15000 and 30000 for the next two; their
		// ownership comes from storage.
		Create(stealResource, stealProfileResource, PlayerCutlassType.Steal, stealName, stealDescription, 
		       stealSpecialAbility, InternalPaymentType.SoftCurrency, 10000);

		string candyResource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_03";
		string candyProfileResource = "SWO_03";
		string candyName = Localization.instance.Get("playerCutlassCandyName");
		string candyDescription = Localization.instance.Get("playerCutlassCandyDescription");
		string candySpecialAbility = Localization.instance.Get("playerCutlassCandySpecialAbility");

		Create(candyResource, candyProfileResource, PlayerCutlassType.Candy, candyName, candyDescription, 
		       candySpecialAbility, InternalPaymentType.SoftCurrency, 15000);
		
		string samuriResource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_04";
		string samuriProfileResource = "SWO_04";
		string samuriName = Localization.instance.Get("playerCutlassSamuriName");
		string samuriDescription = Localization.instance.Get("playerCutlassSamuriDescription");
		string samuriSpecialAbility = Localization.instance.Get("playerCutlassSamuriSpecialAbility");
		
		Create(samuriResource, samuriProfileResource, PlayerCutlassType.Samuri, samuriName, samuriDescription, 
		       samuriSpecialAbility, InternalPaymentType.SoftCurrency, 30000);

		string legendResource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_05";
		string legendProfileResource = "SWO_05";
		string legendName = Localization.instance.Get("playerCutlassLegendName");
		string legendDescription = Localization.instance.Get("playerCutlassLegendDescription");
		string legendSpecialAbility = Localization.instance.Get("playerCutlassLegendSpecialAbility");

		// Paid in unlock tokens, with cost 75 and the CutlassToken token. isOwnedOverride is
		// passed as false explicitly only so the token argument can follow it.
		Create(legendResource, legendProfileResource, PlayerCutlassType.Legend, legendName, legendDescription, 
		       legendSpecialAbility, InternalPaymentType.UnlockToken, 75, false, UnlockToken.CutlassToken);

		string hammerResource = "Prefabs/PlayerCutlasses/CP_HER_Hammer";
		// The hammer has no profile resource and no localized text, so its string fields are
		// empty. It uses Other payment at cost 0 but, unlike the wooden cutlass, takes its
		// ownership from storage.
		string hammerProfileResource = string.Empty;
		string hammerName = string.Empty;
		string hammerDescription = string.Empty;
		string hammerSpecialAbility = string.Empty;

		Create(hammerResource, hammerProfileResource, PlayerCutlassType.Hammer, hammerName, hammerDescription, 
		       hammerSpecialAbility, InternalPaymentType.Other, 0);
	}

	private void Create(string resource, string profileResource, PlayerCutlassType type, string name, 
	                    string description, string specialAbility, InternalPaymentType paymentType, int cost, 
	                    bool isOwnedOverride = false, UnlockToken token = UnlockToken.None)
	{
		PlayerCutlass playerCutlass = new PlayerCutlass();
		playerCutlass.resource = resource;
		playerCutlass.profileResource = profileResource;
		playerCutlass.type = type;
		playerCutlass.name = name;
		playerCutlass.description = description;
		playerCutlass.specialAbility = specialAbility;
		playerCutlass.paymentType = paymentType;
		// An override of true forces ownership. False falls back to the stored flag for this type,
		// so the default never clears a stored purchase.
		playerCutlass.isOwned = isOwnedOverride ? true : permanentDataService.GetPlayerCutlassOwned(type);
		playerCutlass.cost = cost;
		playerCutlass.unlockToken = token;
		
		model.AddPlayerCutlass(playerCutlass);

	}
}
