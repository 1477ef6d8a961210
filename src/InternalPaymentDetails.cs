/// <summary>
/// Describes an in-game payment: its type, amount, callback message, success-alert flag and untyped
/// extra data.
/// </summary>
public struct InternalPaymentDetails 
{
	
	public InternalPaymentType paymentType;
	public int paymentAmount;
	public string callbackMessage;
	public bool showSuccessfulAlert;
	public object data;
}
