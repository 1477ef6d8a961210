/*
 * Builds the roster of selectable characters and adds each one to PlayerCharactersModel in a fixed
 * order. Every entry pairs a Resources prefab path with an icon name, plus localized name,
 * description and special-ability text. Each entry also records how it is unlocked: owned by
 * override, a soft-currency price or an unlock token. Ownership for entries without the override
 * comes from IPermanentDataService, and Localization.instance is read for every entry.
 */
using UnityEngine;
using IoC;
using Command;

public class SetUpPlayerCharactersCommand : ICommand 
{

	[Inject]
	public PlayerCharactersModel model{ private get; set;}
	
	[Inject]
	public IPermanentDataService permanentDataService{ private get; set;}

	public void Execute()
	{
		// The first entry passes the ownership override, so it counts as owned whatever the saved
		// data says.
		string erric = "Prefabs/PlayerCharacters/CH_HER_EricPirate";
		string ericIcon = "CHA_Eric";
		string ericName = Localization.instance.Get("playerCharacterEricName");
		string ericDescription = Localization.instance.Get("playerCharacterEricDescription");
		string ericSpecialAbility = Localization.instance.Get("playerCharacterEricSpecialAbility");
		Create(erric, ericIcon, PlayerCharacterType.erric, ericName, ericDescription, ericSpecialAbility, InternalPaymentType.Other, 0, true);
	
		string bear = "Prefabs/PlayerCharacters/CH_HER_Bear";
		string bearIcon = "CHA_Bear";
		string bearName = Localization.instance.Get("playerCharacterBearName");
		string bearDescription = Localization.instance.Get("playerCharacterBearDescription");
		string bearSpecialAbility = Localization.instance.Get("playerCharacterBearSpecialAbility");
		// The bear costs 0 and has no override, so its ownership comes from saved data; it is the
		// only entry with socialLikeToUnlock set.
		Create(bear, bearIcon, PlayerCharacterType.bear, bearName, bearDescription, bearSpecialAbility, InternalPaymentType.Other, 0, false, true);

		string alice = "Prefabs/PlayerCharacters/CH_HER_Alice";
		string aliceIcon = "CHA_Alice";
		string aliceName = Localization.instance.Get("playerCharacterAliceName");
		string aliceDescription = Localization.instance.Get("playerCharacterAliceDescription");
		string aliceSpecialAbility = Localization.instance.Get("playerCharacterAliceSpecialAbility");
		// Soft-currency prices rise through the list: 10000 here, then 25000, 50000 twice and
		// 100000, each owned only if saved data says so.
		Create(alice, aliceIcon, PlayerCharacterType.alice, aliceName, aliceDescription, aliceSpecialAbility, InternalPaymentType.SoftCurrency, 10000);
	
		string wally = "Prefabs/PlayerCharacters/CH_HER_Wally";
		string wallyIcon = "CHA_Wally";
		string wallyName = Localization.instance.Get("playerCharacterWallyName");
		string wallyDescription = Localization.instance.Get("playerCharacterWallyDescription");
		string wallySpecialAbility = Localization.instance.Get("playerCharacterWallySpecialAbility");
		Create(wally, wallyIcon, PlayerCharacterType.wally, wallyName, wallyDescription, wallySpecialAbility, InternalPaymentType.SoftCurrency, 25000);

		string captainBeard = "Prefabs/PlayerCharacters/CH_HER_CaptainBeard";
		string captainBeardIcon = "CHA_Beard";
		string captainBeardName = Localization.instance.Get("playerCharacterCaptainBeardName");
		string captainBeardDescription = Localization.instance.Get("playerCharacterCaptainBeardDescription");
		string captainBeardSpecialAbility = Localization.instance.Get("playerCharacterCaptainBeardSpecialAbility");
		Create(captainBeard, captainBeardIcon, PlayerCharacterType.captinBeard, captainBeardName, captainBeardDescription, captainBeardSpecialAbility, InternalPaymentType.SoftCurrency, 50000);
	
		string ricki = "Prefabs/PlayerCharacters/CH_HER_Ricki";
		string rickiIcon = "CHA_Ricki";
		string rickiName = Localization.instance.Get("playerCharacterRickiName");
		string rickiDescription = Localization.instance.Get("playerCharacterRickiDescription");
		string rickiSpecialAbility = Localization.instance.Get("playerCharacterRickiSpecialAbility");
		Create(ricki, rickiIcon, PlayerCharacterType.ricki, rickiName, rickiDescription, rickiSpecialAbility, InternalPaymentType.SoftCurrency, 50000);

		string misa = "Prefabs/PlayerCharacters/CH_HER_Misa";
		string misaIcon = "CHA_Misa";
		string misaName = Localization.instance.Get("playerCharacterMisaName");
		string misaDescription = Localization.instance.Get("playerCharacterMisaDescription");
		string misaSpecialAbility = Localization.instance.Get("playerCharacterMisaSpecialAbility");
		Create(misa, misaIcon, PlayerCharacterType.misa, misaName, misaDescription, misaSpecialAbility, InternalPaymentType.SoftCurrency, 100000);

		string bamboo = "Prefabs/PlayerCharacters/CH_HER_Bamboo";
		string bambooIcon = "CHA_Bamboo";
		// The localization keys for this entry carry a Token prefix, unlike the other characters.
		string bambooName = Localization.instance.Get("playerCharacterTokenBambooName");
		string bambooDescription = Localization.instance.Get("playerCharacterTokenBambooDescription");
		string bambooSpecialAbility = Localization.instance.Get("playerCharacterTokenBambooSpecialAbility");
		// The only token entry: an UnlockToken payment of cost 100 with BambooToken, and with both
		// optional flags false.
		Create(bamboo, bambooIcon, PlayerCharacterType.bamboo, bambooName, bambooDescription, bambooSpecialAbility, InternalPaymentType.UnlockToken, 100, false, false, UnlockToken.BambooToken);

	}

	/// <summary>
	/// Copies the arguments into a new PlayerCharacter. The optional parameters default to no
	/// ownership override, no social unlock and no token.
	/// </summary>
	private void Create(string resource, string profileResource, PlayerCharacterType playerCharacterType, string name, string description, string specialAbility, InternalPaymentType paymentType, int cost, bool isOwnedOverride = false, bool socialLikeToUnlock = false, UnlockToken token = UnlockToken.None)
	{
		PlayerCharacter playerCharacter = new PlayerCharacter();
		playerCharacter.resource = resource;
		playerCharacter.profileResource = profileResource;
		playerCharacter.playerCharacterType = playerCharacterType;
		playerCharacter.name = name;
		playerCharacter.description = description;
		playerCharacter.specialAbility = specialAbility;
		playerCharacter.paymentType = paymentType;
		// The override short-circuits the saved-data lookup, so permanentDataService is queried
		// only for characters without it.
		playerCharacter.isOwned = (isOwnedOverride)?true:permanentDataService.GetPlayerCharacterOwned(playerCharacterType);
		playerCharacter.cost = cost;
		playerCharacter.socialLikeToUnlock = socialLikeToUnlock;
		playerCharacter.unlockToken = token;
	
		// Entries reach the model in call order.
		model.AddPlayerCharacter(playerCharacter);
	}
}
