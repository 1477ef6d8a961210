/*
 * Places this transform at the coins-screen x position from the injected ScreenModel, then sets
 * the parent panel's offset and its clip height to 900. This is repeated on each GET_COINS_SCREEN
 * message.
 */
using UnityEngine;

public class UiGridPositionView : MonoBehaviour
{
	[IoC.Inject]
	public ScreenModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		Messenger.AddListener("GET_COINS_SCREEN", PositionGrid);
		PositionGrid();
	}

	private void PositionGrid()
	{
		Debug.Log("PositionGrid");
		base.transform.localPosition = new Vector3(model.getCoinsScreenXpos, 0f, 0f);
		base.transform.parent.localPosition = new Vector3(-38.99998f, 0f, 0f);
		UIPanel panel = base.transform.parent.GetComponent<UIPanel>();
		panel.clipRange = new Vector4(0f, 0f, panel.clipRange.z, 900f);
		panel.Refresh();
	}
}
