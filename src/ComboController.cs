/*
 * Feeds COMBO_COUNT values into the combo model and runs the combo handler on TOUCH_ENDED, so the
 * count gathered during a touch is judged when it ends.
 */
using UnityEngine;
using IoC;
using Command;

public class ComboController : IInitialize 
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	[Inject]
	public ComboModel model { private get; set; }

	public void OnInject()
	{
		Messenger.AddListener<int>("COMBO_COUNT", model.SetCombo);
		BuildCommands();
	}
		
	private void BuildCommands()
	{
		ICommand comboCommand = commandFactory.Build<ComboHandlerCommand>();
		Messenger.AddListener("TOUCH_ENDED", comboCommand.Execute);
	}
}
