/// <summary>
/// Passes the PopUpData set on it to the queue model's AddPopUp; the caller sets popUpData before
/// each Execute.
/// </summary>
public class AddPopupToQueueCommand : Command.ICommand
{
	[IoC.Inject]
	public PopUpQueueModel popUpQueueModel { private get; set; }

	public PopUpData popUpData { private get; set; }

	public void Execute()
	{
		popUpQueueModel.AddPopUp(popUpData);
	}
}
