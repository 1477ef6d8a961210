/*
 * Writes the pressure pad and flip tile goals into the injected exit model, then removes this
 * component.
 */
using UnityEngine;
using IoC;

public class ExitMediator : MonoBehaviour
{
	public int pressurePadsCoveredToEndArea;
	public int flipTilesRotatedToEndArea;

	[Inject]
	public ExitModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);

		// Set Options On Exit Model.
		model.pressurePadsCoveredToEndArea = pressurePadsCoveredToEndArea;
		model.flipTilesRotatedToEndArea = flipTilesRotatedToEndArea;

		// EXIT_RESET is sent only after both goals are written, so anything reacting to it reads
		// the new values.
		Messenger.Broadcast (ExitMessage.EXIT_RESET);

		Destroy(this);
	}
}
