/// <summary>
/// Data record for one playable character: display text, resource paths, unlock and payment
/// details, and ownership and selection flags. PlayerCharactersModel finds records by
/// playerCharacterType and sets isOwned.
/// </summary>
public class PlayerCharacter{

    public string resource;
    public string profileResource;
    public PlayerCharacterType playerCharacterType;
    public string name;
    public string description;
    public string specialAbility;
    public bool isOwned;
    public bool currentlySelected;
    public bool socialLikeToUnlock;
    public InternalPaymentType paymentType;
    public UnlockToken unlockToken;
    public int cost;
}
