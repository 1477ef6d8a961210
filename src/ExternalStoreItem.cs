/// <summary>
/// A product as the store service reports it; productIdentifier holds the ExternalStoreItemID name.
/// </summary>
public class ExternalStoreItem
{
	public string productIdentifier;
	public string formattedPrice;
	public string description;
	public string title;
}
