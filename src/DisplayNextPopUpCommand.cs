/*
 * Shows queued pop-ups one after another. Execute starts a chain only when none is running. Each
 * pop-up scales in from 0.9, stays for its length, springs back to 0.9, is hidden and removed from
 * the queue. Its callback then runs and the next entry is shown. A CLOSE_POP_UP broadcast springs
 * the current pop-up back early.
 */
using UnityEngine;

public class DisplayNextPopUpCommand : Command.ICommand
{
	[IoC.Inject]
	public PopUpQueueModel popUpQueueModel { private get; set; }

	private PopUpData popUpData;

	/// <summary>
	/// True from the moment a pop-up is shown until it is removed; it guards both the early close
	/// and the removal.
	/// </summary>
	private bool displaying;
	/// <summary>
	/// Starts true so the first Execute begins a chain. It is set false while the chain runs and
	/// true once GetNextPopUp yields no pop-up object.
	/// </summary>
	private bool queueComplete = true;

	public DisplayNextPopUpCommand()
	{
		Messenger.AddListener("CLOSE_POP_UP", SpringBackPopUp);
	}
	
	public void Execute()
	{
		if (queueComplete)
		{
			DisplayPopUp();
		}
	}

	private void DisplayPopUp()
	{
		popUpData = popUpQueueModel.GetNextPopUp();

		if (popUpData.popUp != null)
		{
			queueComplete = false;
			displaying = true;

			GameObject popUp = popUpData.popUp;
			popUp.SetActive(true);

			popUp.transform.localScale = new Vector3(.9f, .9f, 1);
			if (popUpData.audioType != AudioType.None)
			{
				Messenger.Broadcast("PLAY_AUDIO", popUpData.audioType);
			}

			TweenScale.Begin(popUp, 0.1f, Vector3.one).
				onFinished = (tween) =>
			{
					// Targets the scale already reached, so this tween only waits popUpData.length
					// seconds.
					TweenScale.Begin(popUp, popUpData.length, Vector3.one).
						onFinished = (tween2) =>
					{
						SpringBackPopUp();
					};
				};
		}
		else
		{
			queueComplete = true;
		}
	}

	private void SpringBackPopUp()
	{
		if (displaying)
		{
            GameObject popUp = popUpData.popUp;
            TweenScale tween = TweenScale.Begin(popUp, 0.1f, new Vector3(0.9f, 0.9f, 1f));
			tween.onFinished = (tween2) =>
			{
				RemovePopUpDisplayNext();
			};
		}
	}

	private void RemovePopUpDisplayNext()
	{
		if (displaying) //prevents this method being called twice.
		{
			GameObject popUp = popUpData.popUp;
			popUp.SetActive(false);
			// The callback runs after the entry leaves the queue and before the next pop-up is
			// fetched.
			popUpQueueModel.RemovePopUp(popUpData);

			if (popUpData.callback != null)
			{
				popUpData.callback();
			}
			
			displaying = false;
			DisplayPopUp();
		}
	}
}
