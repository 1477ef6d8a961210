/*
 * Marks the store connection as failed and, after about one second, asks for the items for sale
 * again.
 */
using UnityEngine;
using System.Collections;
using Command;

public class ExternalStoreItemsFailedCommand : ICommand
{
	[IoC.Inject] public PaymentModel paymentModel { private get; set; }

	public void Execute()
	{
		paymentModel.connectionFail = true;
		Coroutiner.StartCoroutine(AttemptToGetItemsForSale());
	}

	/// <summary>
	/// Waits on realtimeSinceStartup, which ignores Time.timeScale, so the wait still ends while
	/// the game is paused.
	/// </summary>
	private IEnumerator AttemptToGetItemsForSale()
	{
		float start = Time.realtimeSinceStartup;
		int delayAmount = 1;
		while(Time.realtimeSinceStartup < start + delayAmount)
		{
			yield return null;
		}
		Messenger.Broadcast("EXTERNAL_GET_ITEMS_FOR_SALE");
	}
}
