/// <summary>
/// Playable character identifiers, whose ownership is checked through IPermanentDataService.
/// </summary>
public enum PlayerCharacterType
{
	erric,
	bear,
	alice,
	wally,
	captinBeard,
	ricki,
	misa,
	tokenBear,
	bamboo,
}
