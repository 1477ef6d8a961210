/*
 * Stores the item list received from the external store on PaymentModel and clears connectionFail,
 * undoing the flag that ExternalStoreItemsFailedCommand sets.
 */
using UnityEngine;
using Command;
using System.Collections.Generic;

public class SetExternalStoreItemsCommand : ICommand
{
	[IoC.Inject] public PaymentModel				paymentModel				{ private get; set; }
	public List<ExternalStoreItem> externalStoreItems	{ private get; set; }
	
	
	public void Execute()
	{
		paymentModel.connectionFail = false;
		paymentModel.SetExternalStoreItems(externalStoreItems);
	}
}
