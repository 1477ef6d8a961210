/// <summary>
/// Data record for one cutlass: display text, resource paths, unlock and payment details, and
/// ownership and selection flags. PlayerCutlassModel finds records by type and sets isOwned.
/// </summary>
public class PlayerCutlass{

    public string resource;
    public string profileResource;
    public PlayerCutlassType type;
    public string name;
    public string description;
    public string specialAbility;
    public bool isOwned;
    public bool currentlySelected;
    public InternalPaymentType paymentType;
    public UnlockToken unlockToken;
    public int cost;
}
